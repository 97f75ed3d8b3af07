using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobLock.reply.schema.json */
  public class HPCPackQueueJobLockReplyData : QueueJobLockReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobLockReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobLockReplyData(HPCPackQueueJobLockReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobLockReplyData(QueueJobLockReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobLockReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobLockReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
