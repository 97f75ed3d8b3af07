using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from AMRunProcess_QueueJobRemove.reply.schema.json */
  public class HPCPackQueueJobRemoveReplyData : MessageCommandReplyData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackQueueJobRemoveReplyData() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveReplyData(HPCPackQueueJobRemoveReplyData o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveReplyData(MessageCommandReplyData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveReplyData(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackQueueJobRemoveReplyData(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Success */
    public  bool                    getSuccess         ()                     { return getItemBool  ("Success"        ,false); }
    /// <summary>
    /// A reply lacking Success reads as false, the same as a reported failure of the remove.
    /// </summary>
    public  void                    setSuccess         (bool      value) { setItemBool  ("Success"        ,value); }
    #endregion
  }
}
