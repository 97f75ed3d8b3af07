using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobInfo.request.schema.json */
  public class HPCPackQueueJobInfoRequestData : MessageCommandRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobInfoRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobInfoRequestData(HPCPackQueueJobInfoRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobInfoRequestData(MessageCommandRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobInfoRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobInfoRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobMetaData */
    public DataJobMetaData  getJobMetaData     ()                     { return new DataJobMetaData(getItemObject("JobMetaData")); }
    /// <summary>
    /// The getter always builds a new DataJobMetaData from the stored item, even when JobMetaData
    /// is absent, so presence cannot be told from the getter alone.
    /// </summary>
    public void                    setJobMetaData     (DataJobMetaData value) { setItemObject("JobMetaData"    ,value); }
    #endregion
  }
}
