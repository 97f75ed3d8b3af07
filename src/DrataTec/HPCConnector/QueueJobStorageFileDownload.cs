/*
 * Request and reply payloads for downloading a job storage file. The request always carries JobId,
 * TargetFolder and NewFileName as plain strings. It selects the file by a JobFileId kind or by a
 * FileId string, both optional, and the reply may return a FileId. The kind travels as its name
 * through DataJobFileId_Helper, so both sides depend on the same name table.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileDownloadRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileDownloadRequestData()
    {
    }

    public QueueJobStorageFileDownloadRequestData(QueueJobStorageFileDownloadRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadRequestData(BasicJsonObject o) : base(o)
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
      // A JobFileId string that matches none of the names still yields a present optional holding
      // Unknown, so an unrecognized kind differs from a missing one. "Foo" reads as Unknown, while
      // no item at all reads as empty.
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
        // The kind is written as its name, so CancelFile is stored as "CancelFile". An undefined
        // enum value is written as an empty string and reads back as Unknown.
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

    /// <summary>
    /// TargetFolder and NewFileName are plain strings that default to empty when unset, and nothing
    /// here checks their contents.
    /// </summary>
    public string getTargetFolder()
    {
      return getItemString("TargetFolder", "");
    }

    public void setTargetFolder(string value)
    {
      setItemString("TargetFolder", value);
    }

    public string getNewFileName()
    {
      return getItemString("NewFileName", "");
    }

    public void setNewFileName(string value)
    {
      setItemString("NewFileName", value);
    }
  }

  public class QueueJobStorageFileDownloadReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileDownloadReplyData()
    {
    }

    public QueueJobStorageFileDownloadReplyData(QueueJobStorageFileDownloadReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileDownloadReplyData(BasicJsonObject o) : base(o)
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
