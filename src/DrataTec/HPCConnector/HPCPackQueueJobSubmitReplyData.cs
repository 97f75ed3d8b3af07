using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobSubmit.reply.schema.json */
  public class HPCPackQueueJobSubmitReplyData : QueueJobSubmitReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobSubmitReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitReplyData(HPCPackQueueJobSubmitReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitReplyData(QueueJobSubmitReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
