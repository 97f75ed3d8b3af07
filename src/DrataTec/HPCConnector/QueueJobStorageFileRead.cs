/*
 * Request and reply payloads for reading a byte range from a job storage file. The request names
 * the job, picks the file by an optional JobFileId kind or FileId, and gives a StartPos offset
 * plus an optional Length. The reply returns the bytes as base64 text in an optional Data item.
 * Offsets and lengths are unsigned 64-bit values, so negative positions cannot be expressed.
 */
using InterProcess.Types;
using System;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileReadRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileReadRequestData()
    {
    }

    public QueueJobStorageFileReadRequestData(QueueJobStorageFileReadRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileReadRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileReadRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileReadRequestData(BasicJsonObject o) : base(o)
    {
    }

    public string getJobId()
    {
      return getItemString("JobId", "");
    }

    public void setJobId(string value)
    {
      setItemString("JobId", value);
    }

    public SimpleOptional<DataJobFileId> getJobFileId()
    {
      if (isItemString("JobFileId"))
      {
        return new SimpleOptional<DataJobFileId>(DataJobFileId_Helper.fromString(getItemString("JobFileId", ""), DataJobFileId.Unknown));
      }
      return new SimpleOptional<DataJobFileId>();
    }

    public void setJobFileId(SimpleOptional<DataJobFileId> value)
    {
      if (value)
      {
        setItemString("JobFileId", DataJobFileId_Helper.toString(value.Value));
      }
      else
      {
        removeItem("JobFileId");
      }
    }

    public SimpleOptional<string> getFileId()
    {
      if (isItemString("FileId"))
      {
        return new SimpleOptional<string>(getItemString("FileId", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setFileId(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("FileId", value.Value);
      }
      else
      {
        removeItem("FileId");
      }
    }

    public UInt64 getStartPos()
    {
      // StartPos falls back to 0 when unset, so an unset offset cannot be told apart from an
      // explicit 0.
      return getItemUInt64("StartPos", 0);
    }

    public void setStartPos(UInt64 value)
    {
      setItemUInt64("StartPos", value);
    }

    public SimpleOptional<UInt64> getLength()
    {
      // Length is optional so that a missing item, which reads as empty, stays distinct from an
      // explicit 0, which reads as a present 0.
      if (isItemUInt64("Length"))
      {
        return new SimpleOptional<UInt64>(getItemUInt64("Length", 0));
      }
      return new SimpleOptional<UInt64>();
    }

    public void setLength(SimpleOptional<UInt64> value)
    {
      if (value)
      {
        setItemUInt64("Length", value.Value);
      }
      else
      {
        removeItem("Length");
      }
    }
  }

  public class QueueJobStorageFileReadReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileReadReplyData()
    {
    }

    public QueueJobStorageFileReadReplyData(QueueJobStorageFileReadReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileReadReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileReadReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileReadReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<byte[]> getData()
    {
      // Data is decoded only when it is a string. An empty string decodes to a present zero-length
      // array, and invalid base64 makes Convert.FromBase64String throw a FormatException instead
      // of returning an empty optional.
      if (isItemString("Data"))
      {
        return new SimpleOptional<byte[]>(Convert.FromBase64String(getItemString("Data", "")));
      }
      return new SimpleOptional<byte[]>();
    }

    public void setData(SimpleOptional<byte[]> value)
    {
      if (value)
      {
        // An empty optional removes Data entirely, while an empty array is stored as an empty
        // string and reads back as a present zero-length array.
        setItemString("Data", Convert.ToBase64String(value.Value));
      }
      else
      {
        removeItem("Data");
      }
    }
  }
} // DrataTec.HPCConnector
