using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobModify.reply.schema.json */
  public class HPCPackQueueJobModifyReplyData : MessageCommandReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobModifyReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobModifyReplyData(HPCPackQueueJobModifyReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobModifyReplyData(MessageCommandReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobModifyReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobModifyReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Success */
    public  bool                    getSuccess         ()                     { return getItemBool  ("Success"        ,false); }
    /// <summary>
    /// Success reads false when the item is missing, so a reply without it looks the same as a
    /// failed modify.
    /// </summary>
    public  void                    setSuccess         (bool      value) { setItemBool  ("Success"        ,value); }
    #endregion
  }
}
