/*
 * Request and reply payloads for uploading a file into job storage. The request gives SourceFile
 * and NewFileName as plain strings and ties the upload to a job through an optional JobId and an
 * optional OriginalModel. The reply returns an optional FileId. Unlike the create request, this
 * message carries no contents: only the SourceFile string is sent.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileUploadRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileUploadRequestData()
    {
    }

    public QueueJobStorageFileUploadRequestData(QueueJobStorageFileUploadRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileUploadRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileUploadRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileUploadRequestData(BasicJsonObject o) : base(o)
    {
    }

    public string getSourceFile()
    {
      // SourceFile and NewFileName read as empty strings when unset, and nothing here checks that
      // the source exists or that the name is valid.
      return getItemString("SourceFile", "");
    }

    public void setSourceFile(string value)
    {
      setItemString("SourceFile", value);
    }

    public string getNewFileName()
    {
      return getItemString("NewFileName", "");
    }

    public void setNewFileName(string value)
    {
      setItemString("NewFileName", value);
    }

    public SimpleOptional<string> getJobId()
    {
      // A JobId item that is not a string is reported as absent, the same as a missing one.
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
      // An empty optional removes OriginalModel, so a reused request object does not keep the
      // previous model.
      if (value)
      {
        setItemObject("OriginalModel", value.Value);
      }
      else
      {
        removeItem("OriginalModel");
      }
    }
  }

  public class QueueJobStorageFileUploadReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileUploadReplyData()
    {
    }

    public QueueJobStorageFileUploadReplyData(QueueJobStorageFileUploadReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileUploadReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileUploadReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileUploadReplyData(BasicJsonObject o) : base(o)
    {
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
} // DrataTec.HPCConnector
