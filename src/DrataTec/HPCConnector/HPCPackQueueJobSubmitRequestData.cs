using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobSubmit.request.schema.json */
  public class HPCPackQueueJobSubmitRequestData : QueueJobSubmitRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobSubmitRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitRequestData(HPCPackQueueJobSubmitRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitRequestData(QueueJobSubmitRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobSubmitRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
