using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobRemove.request.schema.json */
  public class HPCPackQueueJobRemoveRequestData : MessageCommandRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobRemoveRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveRequestData(HPCPackQueueJobRemoveRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveRequestData(MessageCommandRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobId */
    public string                  getJobId           ()                     { return getItemString("JobId"          ,""); }
    /// <summary>
    /// A missing JobId reads back as "", so a remove request built without an id still yields a
    /// value from the getter.
    /// </summary>
    public void                    setJobId           (string                  value) { setItemString ("JobId"          ,value); }
    #endregion
  }
}
