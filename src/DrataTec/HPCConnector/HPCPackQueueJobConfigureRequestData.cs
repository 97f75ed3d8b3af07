using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobConfigure.request.schema.json */
  public class HPCPackQueueJobConfigureRequestData : QueueJobConfigureRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobConfigureRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureRequestData(HPCPackQueueJobConfigureRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureRequestData(QueueJobConfigureRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobConfigureRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
