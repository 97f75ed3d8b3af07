using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from MeldafenSubmitFeatures.schema.json */
  public class MeldafenSubmitFeatures : InterProcess.Types.BasicJsonObject
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public MeldafenSubmitFeatures() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public MeldafenSubmitFeatures(MeldafenSubmitFeatures o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public MeldafenSubmitFeatures(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public MeldafenSubmitFeatures(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access AllowOnDemandInBeta */
    public  bool                    getAllowOnDemandInBeta()                { return getItemBool  ("AllowOnDemandInBeta",false)/* default value: false */; }
    /// <summary>
    /// Defaults to false, so on-demand use stays off unless the item is set to true.
    /// </summary>
    public  void                    setAllowOnDemandInBeta(bool  value) { setItemBool  ("AllowOnDemandInBeta",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access BudgetCheckBeforeSubmit */
    public  bool                    getBudgetCheckBeforeSubmit()            { return getItemBool  ("BudgetCheckBeforeSubmit",false)/* default value: false */; }
    /// <summary>
    /// Defaults to false when absent, so no budget check is requested unless set.
    /// </summary>
    public  void                    setBudgetCheckBeforeSubmit(bool  value) { setItemBool  ("BudgetCheckBeforeSubmit",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    #endregion
  }
}
