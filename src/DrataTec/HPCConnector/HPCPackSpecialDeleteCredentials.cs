using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from	HPCPackSpecialDeleteCredentials.schema.json */
  public class HPCPackSpecialDeleteCredentials : QueueSpecialRequestDataSpecialData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackSpecialDeleteCredentials() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackSpecialDeleteCredentials(HPCPackSpecialDeleteCredentials o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackSpecialDeleteCredentials(QueueSpecialRequestDataSpecialData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackSpecialDeleteCredentials(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackSpecialDeleteCredentials(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Username */
    public InterProcess.Types.SimpleOptional<string>  getUsername        ()
    {
      // Username is present only when stored as a string; an empty optional means no user name was
      // given.
      if (isItemString("Username"))
        {
          // An empty stored name is still a present value, not the same as an absent one.
          return new InterProcess.Types.SimpleOptional<string>(getItemString("Username","")/* default value: "" */);
        }
      // With no Username the optional is empty; callers must check it before reading Value.
      return new InterProcess.Types.SimpleOptional<string>();
    }

    /** \brief Item access Username; the item is removed if no value is given */
    public void     setUsername        (InterProcess.Types.SimpleOptional<string>   value) { if (value) { setItemString ("Username"     , value.Value);  } else { removeItem("Username"    ); } }
    #endregion
  }
}
