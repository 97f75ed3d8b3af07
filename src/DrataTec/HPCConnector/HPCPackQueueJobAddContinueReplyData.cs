using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobAddContinue.reply.schema.json */
  public class HPCPackQueueJobAddContinueReplyData : MessageCommandReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobAddContinueReplyData() : base() {}
    /** \brief Copy constructors
      * \param o R-value to copy */
    public HPCPackQueueJobAddContinueReplyData(HPCPackQueueJobAddContinueReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobAddContinueReplyData(MessageCommandReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobAddContinueReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobAddContinueReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobId */
    public InterProcess.Types.SimpleOptional<string> getJobId()
    {
      // Only a JSON string counts as present; a JobId stored as a number or object is reported as
      // absent rather than converted.
      if (isItemString("JobId"))
        {
          // An empty string stored under JobId still yields a present optional, so callers must
          // not treat "has value" as "non-empty".
          return new InterProcess.Types.SimpleOptional<string>(getItemString("JobId","")/* default value: "" */);
        }
      return new InterProcess.Types.SimpleOptional<string>();
    }

    /** \brief Item access JobId; the item is removed if no value is given */
    public void     setJobId           (InterProcess.Types.SimpleOptional<string>   value) { if (value) { setItemString ("JobId"        , value.Value);  } else { removeItem("JobId"       ); } }
    #endregion
  }
}
