/*
 * Request and reply payloads for stopping a job. The request holds a job id and a force flag, and
 * the reply holds a success flag, all stored as plain items on the message base class with no
 * optional wrapping.
 */
using InterProcess.Types;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStopRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStopRequestData()
    {
    }

    public QueueJobStopRequestData(QueueJobStopRequestData o) : base(o)
    {
    }

    public QueueJobStopRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStopRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStopRequestData(BasicJsonObject o) : base(o)
    {
    }

    public string getJobId()
    {
      // A missing JobId reads back as an empty string, so an unset id cannot be told apart from
      // one set to empty.
      return getItemString("JobId", "");
    }

    public void setJobId(string value)
    {
      setItemString("JobId", value);
    }

    public bool getForce()
    {
      // Force is false unless it was set, so a request that never calls setForce asks for a plain
      // stop.
      return getItemBool("Force", false);
    }

    public void setForce(bool value)
    {
      setItemBool("Force", value);
    }
  }

  public class QueueJobStopReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStopReplyData()
    {
    }

    public QueueJobStopReplyData(QueueJobStopReplyData o) : base(o)
    {
    }

    public QueueJobStopReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStopReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStopReplyData(BasicJsonObject o) : base(o)
    {
    }

    public bool getSuccess()
    {
      // Success defaults to false, so a reply whose item was never set reads as a failure.
      return getItemBool("Success", false);
    }

    public void setSuccess(bool value)
    {
      setItemBool("Success", value);
    }
  }
} // DrataTec.HPCConnector
