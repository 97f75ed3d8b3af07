using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from LSFConfig.schema.json */
  public class LSFConfig : ConfigProcessManager
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public LSFConfig() : base(HPCConnectorType.LSF) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public LSFConfig(LSFConfig o) : base(o) {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public LSFConfig(ConfigProcessManager o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public LSFConfig(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public LSFConfig(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Options */
    public LSFOptions  getOptions         ()                     { return new LSFOptions(getItemObject("Options")); }
    /// <summary>
    /// The getter builds a new LSFOptions from the stored item each call, so the defaults in
    /// LSFOptions apply when Options is missing.
    /// </summary>
    public void                    setOptions         (LSFOptions value) { setItemObject("Options"        ,value); }
    #endregion
  }
}
