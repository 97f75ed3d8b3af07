using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from	HPCPackSpecialSetCredentials.schema.json */
  public class HPCPackSpecialSetCredentials : QueueSpecialRequestDataSpecialData
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public HPCPackSpecialSetCredentials() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackSpecialSetCredentials(HPCPackSpecialSetCredentials o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public HPCPackSpecialSetCredentials(QueueSpecialRequestDataSpecialData o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackSpecialSetCredentials(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public HPCPackSpecialSetCredentials(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Username */
    public InterProcess.Types.SimpleOptional<string>  getUsername        ()
    {
      // Username is taken only when it is a JSON string; other item types count as missing.
      if (isItemString("Username"))
        {
          // A stored empty string is returned as a present value rather than as absent.
          return new InterProcess.Types.SimpleOptional<string>(getItemString("Username","")/* default value: "" */);
        }
      // An empty optional means the request carries no user name.
      return new InterProcess.Types.SimpleOptional<string>();
    }

    /** \brief Item access Username; the item is removed if no value is given */
    public void     setUsername        (InterProcess.Types.SimpleOptional<string>   value) { if (value) { setItemString ("Username"     , value.Value);  } else { removeItem("Username"    ); } }
    /** \brief Item access Password */
    public string                  getPassword        ()                     { return getItemString("Password"       ,""); }
    /// <summary>
    /// The password is stored as plain text in the JSON item; a missing Password reads back as "",
    /// the same as an empty one.
    /// </summary>
    public void                    setPassword        (string                  value) { setItemString ("Password"       ,value); }
    #endregion
  }
}
