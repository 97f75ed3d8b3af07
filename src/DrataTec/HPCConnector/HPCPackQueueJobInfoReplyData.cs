using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobInfo.reply.schema.json */
  public class HPCPackQueueJobInfoReplyData : MessageCommandReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobInfoReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobInfoReplyData(HPCPackQueueJobInfoReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobInfoReplyData(MessageCommandReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobInfoReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobInfoReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobInfo */
    public InterProcess.Types.SimpleOptional<HPCPackJobInfo>  getJobInfo         ()
    {
      // JobInfo is only taken when it is a JSON object; any other type of item under that key
      // gives an empty optional.
      if (isItemObject("JobInfo"))
        {
          // A new HPCPackJobInfo wrapper is built on every call from the stored object.
          return new InterProcess.Types.SimpleOptional<HPCPackJobInfo>(new HPCPackJobInfo(getItemObject("JobInfo")));
        }
      // An empty optional means the reply carried no job information; callers must check it before
      // using Value.
      return new InterProcess.Types.SimpleOptional<HPCPackJobInfo>();
    }

    /** \brief Item access JobInfo; the item is removed if no value is given */
    public void     setJobInfo         (InterProcess.Types.SimpleOptional<HPCPackJobInfo>  value) { if (value) { setItemObject("JobInfo"       , value.Value); } else { removeItem("JobInfo"      ); } }
    #endregion
  }
}
