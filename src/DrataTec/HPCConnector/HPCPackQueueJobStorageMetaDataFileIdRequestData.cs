using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobStorageMetaDataFileId.request.schema.json */
  public class HPCPackQueueJobStorageMetaDataFileIdRequestData : MessageCommandRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobStorageMetaDataFileIdRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdRequestData(HPCPackQueueJobStorageMetaDataFileIdRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdRequestData(MessageCommandRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobId */
    public string                  getJobId           ()                     { return getItemString("JobId"          ,""); }
    /// <summary>
    /// The id is written without checks; if JobId is never set, the getter returns "" instead of
    /// signalling absence.
    /// </summary>
    public void                    setJobId           (string                  value) { setItemString ("JobId"          ,value); }
    #endregion
  }
}
