using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobConfigure.reply.schema.json */
  public class HPCPackQueueJobConfigureReplyData : QueueJobConfigureReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobConfigureReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureReplyData(HPCPackQueueJobConfigureReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureReplyData(QueueJobConfigureReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
