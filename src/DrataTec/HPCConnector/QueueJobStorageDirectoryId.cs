/*
 * Request and reply payloads for looking up a job's storage directory id. The request may identify
 * the job by a JobId string, by an OriginalModel object, or by both, and the reply may carry a
 * DirectoryId string. Each getter checks the item's JSON kind before reading it and returns an
 * empty optional on absence or on a kind mismatch. Each setter writes the value or removes the
 * item, so clearing a field leaves no key behind.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageDirectoryIdRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageDirectoryIdRequestData()
    {
    }

    public QueueJobStorageDirectoryIdRequestData(QueueJobStorageDirectoryIdRequestData o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdRequestData(BasicJsonObject o) : base(o)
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
      // An empty optional deletes JobId instead of storing a blank string, so a later getJobId on
      // the same object reports it as absent.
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
        setItemObject("OriginalModel", value.Value);
      }
      else
      {
        removeItem("OriginalModel");
      }
    }
  }

  public class QueueJobStorageDirectoryIdReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageDirectoryIdReplyData()
    {
    }

    public QueueJobStorageDirectoryIdReplyData(QueueJobStorageDirectoryIdReplyData o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageDirectoryIdReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getDirectoryId()
    {
      // DirectoryId counts as present whenever it is a string, including an empty one; only a
      // missing or non-string item gives an empty optional.
      if (isItemString("DirectoryId"))
      {
        return new SimpleOptional<string>(getItemString("DirectoryId", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setDirectoryId(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("DirectoryId", value.Value);
      }
      else
      {
        removeItem("DirectoryId");
      }
    }
  }
} // DrataTec.HPCConnector
