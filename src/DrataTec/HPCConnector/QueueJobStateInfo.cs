/*
 * Request and reply payloads for asking about a job's state, each a thin typed view over the JSON
 * items held by its message base class. The request can carry an optional JobId string and an
 * optional OriginalModel object, and the reply can carry an optional JobState object. Each
 * accessor reads or writes one named item. Each setter removes its item when given an empty
 * optional, so an absent field and a present one stay distinct.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStateInfoRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStateInfoRequestData()
    {
    }

    public QueueJobStateInfoRequestData(QueueJobStateInfoRequestData o) : base(o)
    {
    }

    public QueueJobStateInfoRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStateInfoRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStateInfoRequestData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getJobId()
    {
      // The type check comes first, so a JobId item holding a non-string value is reported as
      // absent rather than read through the empty-string default.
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
      // The item is wrapped in a new DataModelInfo only when it is a JSON object; a missing item
      // or any other JSON kind yields an empty optional.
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

  public class QueueJobStateInfoReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStateInfoReplyData()
    {
    }

    public QueueJobStateInfoReplyData(QueueJobStateInfoReplyData o) : base(o)
    {
    }

    public QueueJobStateInfoReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStateInfoReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStateInfoReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<DataJobStateInfo> getJobState()
    {
      if (isItemObject("JobState"))
      {
        return new SimpleOptional<DataJobStateInfo>(new DataJobStateInfo(getItemObject("JobState")));
      }
      return new SimpleOptional<DataJobStateInfo>();
    }

    public void setJobState(SimpleOptional<DataJobStateInfo> value)
    {
      // An empty optional deletes the JobState item instead of storing a blank, so a later
      // getJobState on the same object reports it as absent.
      if (value)
      {
        setItemObject("JobState", value.Value);
      }
      else
      {
        removeItem("JobState");
      }
    }
  }
} // DrataTec.HPCConnector
