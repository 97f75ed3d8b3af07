using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobUnlock.request.schema.json */
  public class HPCPackQueueJobUnlockRequestData : QueueJobUnlockRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobUnlockRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobUnlockRequestData(HPCPackQueueJobUnlockRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobUnlockRequestData(QueueJobUnlockRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobUnlockRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobUnlockRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
  }
}
