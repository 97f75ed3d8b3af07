/*
 * Request and reply payloads for resolving a file in job storage to its file id. The request can
 * name the job through an optional JobId or an optional OriginalModel. It names the file through
 * an optional JobFileId kind or an optional FileName, and the reply returns an optional FileId.
 * All four request fields are optional, and nothing here enforces that any of them is set.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileIdRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileIdRequestData()
    {
    }

    public QueueJobStorageFileIdRequestData(QueueJobStorageFileIdRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileIdRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileIdRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileIdRequestData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getJobId()
    {
      if (isItemString("JobId"))
      {
        return new SimpleOptional<string>(getItemString("JobId", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setJobId(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("JobId", value.Value);
      }
      else
      {
        removeItem("JobId");
      }
    }

    public SimpleOptional<DataModelInfo> getOriginalModel()
    {
      if (isItemObject("OriginalModel"))
      {
        return new SimpleOptional<DataModelInfo>(new DataModelInfo(getItemObject("OriginalModel")));
      }
      return new SimpleOptional<DataModelInfo>();
    }

    public void setOriginalModel(SimpleOptional<DataModelInfo> value)
    {
      if (value)
      {
        // The model object is handed to setItemObject as given. On the read side, getOriginalModel
        // builds a new DataModelInfo around the stored object on each call.
        setItemObject("OriginalModel", value.Value);
      }
      else
      {
        removeItem("OriginalModel");
      }
    }

    public SimpleOptional<DataJobFileId> getJobFileId()
    {
      if (isItemString("JobFileId"))
      {
        // Decoding maps unrecognized names to Unknown, so a round trip keeps each listed kind but
        // turns any undefined value into Unknown.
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

    public SimpleOptional<string> getFileName()
    {
      // FileName is read only when it is a JSON string. An empty string counts as present, so an
      // optional holding "" is not the same as an empty optional.
      if (isItemString("FileName"))
      {
        return new SimpleOptional<string>(getItemString("FileName", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setFileName(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("FileName", value.Value);
      }
      else
      {
        removeItem("FileName");
      }
    }
  }

  public class QueueJobStorageFileIdReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileIdReplyData()
    {
    }

    public QueueJobStorageFileIdReplyData(QueueJobStorageFileIdReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileIdReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileIdReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileIdReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getFileId()
    {
      // A reply with no FileId, or with a FileId that is not a string, reads as empty.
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
} // DrataTec.HPCConnector
