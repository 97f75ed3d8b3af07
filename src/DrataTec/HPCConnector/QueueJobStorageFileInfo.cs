/*
 * Request and reply payloads for fetching information about one job storage file. The request
 * carries a plain JobId string and picks the file by an optional JobFileId kind or an optional
 * FileId. The reply wraps the answer in an InterProcess.FileInfo object under JobFileInfo. Getters
 * check the JSON kind before reading, and setters remove the item when given an empty optional.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileInfoRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileInfoRequestData()
    {
    }

    public QueueJobStorageFileInfoRequestData(QueueJobStorageFileInfoRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileInfoRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileInfoRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileInfoRequestData(BasicJsonObject o) : base(o)
    {
    }

    public string getJobId()
    {
      // JobId is not optional here: an unset item reads as an empty string rather than as absent.
      return getItemString("JobId", "");
    }

    public void setJobId(string value)
    {
      setItemString("JobId", value);
    }

    public SimpleOptional<DataJobFileId> getJobFileId()
    {
      // JobFileId is stored as text and turned back into a kind by
      // DataJobFileId_Helper.fromString, with Unknown as the fallback.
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
  }

  public class QueueJobStorageFileInfoReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileInfoReplyData()
    {
    }

    public QueueJobStorageFileInfoReplyData(QueueJobStorageFileInfoReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileInfoReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileInfoReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileInfoReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<InterProcess.FileInfo> getJobFileInfo()
    {
      // Only an object item is wrapped in a new InterProcess.FileInfo. A missing item, or one of
      // another JSON kind, gives an empty optional, so presence must be checked before the info is
      // used.
      if (isItemObject("JobFileInfo"))
      {
        return new SimpleOptional<InterProcess.FileInfo>(new InterProcess.FileInfo(getItemObject("JobFileInfo")));
      }
      return new SimpleOptional<InterProcess.FileInfo>();
    }

    public void setJobFileInfo(SimpleOptional<InterProcess.FileInfo> value)
    {
      if (value)
      {
        setItemObject("JobFileInfo", value.Value);
      }
      else
      {
        removeItem("JobFileInfo");
      }
    }
  }
} // DrataTec.HPCConnector
