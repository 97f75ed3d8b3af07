using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobStorageMetaDataFileId.reply.schema.json */
  public class HPCPackQueueJobStorageMetaDataFileIdReplyData : MessageCommandReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobStorageMetaDataFileIdReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdReplyData(HPCPackQueueJobStorageMetaDataFileIdReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdReplyData(MessageCommandReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobStorageMetaDataFileIdReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access FileId */
    public InterProcess.Types.SimpleOptional<string>  getFileId          ()
    {
      // FileId counts as present only when stored as a JSON string; other types of item are
      // reported as absent.
      if (isItemString("FileId"))
        {
          // An empty string is still returned as a present value, distinct from the case of no
          // FileId at all.
          return new InterProcess.Types.SimpleOptional<string>(getItemString("FileId","")/* default value: "" */);
        }
      // An empty optional tells the caller that no metadata file id was returned for the job.
      return new InterProcess.Types.SimpleOptional<string>();
    }

    /** \brief Item access FileId; the item is removed if no value is given */
    public void     setFileId          (InterProcess.Types.SimpleOptional<string>   value) { if (value) { setItemString ("FileId"       , value.Value);  } else { removeItem("FileId"      ); } }
    #endregion
  }
}
