using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobModify.request.schema.json */
  public class HPCPackQueueJobModifyRequestData : MessageCommandRequestData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobModifyRequestData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobModifyRequestData(HPCPackQueueJobModifyRequestData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobModifyRequestData(MessageCommandRequestData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobModifyRequestData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobModifyRequestData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access JobId */
    public string                  getJobId           ()                     { return getItemString("JobId"          ,""); }
    /// <summary>
    /// No check is made here; an empty or null id is written as given and the getter returns ""
    /// when the item is missing.
    /// </summary>
    public void                    setJobId           (string                  value) { setItemString ("JobId"          ,value); }
    /** \brief Item access SubmitInfo */
    public HPCPackJobSubmitInfo     getSubmitInfo      ()                     { return new HPCPackJobSubmitInfo(getItemObject("SubmitInfo")); }
    /// <summary>
    /// The object is stored under SubmitInfo; a later getter call wraps whatever is then stored in
    /// a new HPCPackJobSubmitInfo.
    /// </summary>
    public void                    setSubmitInfo      (HPCPackJobSubmitInfo  value) { setItemObject("SubmitInfo"     ,value); }
    /** \brief Item access MetaDataFileId */
    public string                  getMetaDataFileId  ()                     { return getItemString("MetaDataFileId"  ,""); }
    /// <summary>
    /// A missing MetaDataFileId reads back as "", the same as one explicitly set to empty.
    /// </summary>
    public void                    setMetaDataFileId  (string                  value) { setItemString ("MetaDataFileId"  ,value); }
    /** \brief Item access SubmitJob */
    public  bool                    getSubmitJob       ()                     { return getItemBool  ("SubmitJob"       ,false); }
    /// <summary>
    /// SubmitJob reads false when absent, so omitting it and setting it false give the same
    /// request.
    /// </summary>
    public  void                    setSubmitJob       (bool      value) { setItemBool  ("SubmitJob"       ,value); }
    #endregion
  }
}
