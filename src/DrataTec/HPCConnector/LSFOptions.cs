using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from LSFOptions.schema.json */
  public class LSFOptions : InterProcess.Types.BasicJsonObject
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public LSFOptions() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public LSFOptions(LSFOptions o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public LSFOptions(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public LSFOptions(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access PreferSingleNode */
    public  bool                    getPreferSingleNode()                   { return getItemBool  ("PreferSingleNode",false)/* default value: false */; }
    /// <summary>
    /// False when absent; unlike the Allow flags below, which default to true.
    /// </summary>
    public  void                    setPreferSingleNode(bool    value) { setItemBool  ("PreferSingleNode",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access AllowMultiNode */
    public  bool                    getAllowMultiNode  ()                   { return getItemBool  ("AllowMultiNode"  ,true)/* default value: true */; }
    /// <summary>
    /// Defaults to true, so an options object without this item permits multiple nodes.
    /// </summary>
    public  void                    setAllowMultiNode  (bool    value) { setItemBool  ("AllowMultiNode"  ,value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access AllowExclusive */
    public  bool                    getAllowExclusive  ()                   { return getItemBool  ("AllowExclusive"  ,true)/* default value: true */; }
    /// <summary>
    /// Defaults to true when absent.
    /// </summary>
    public  void                    setAllowExclusive  (bool    value) { setItemBool  ("AllowExclusive"  ,value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access AllowNodeSelection */
    public  bool                    getAllowNodeSelection()                 { return getItemBool  ("AllowNodeSelection",true)/* default value: true */; }
    /// <summary>
    /// Defaults to true when absent, so node selection stays allowed unless explicitly set false.
    /// </summary>
    public  void                    setAllowNodeSelection(bool value) { setItemBool  ("AllowNodeSelection",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access ResourceRequirements */
    public List<string>             getResourceRequirements()
    {
      // Accepted as an array or, below, as a single string, so both JSON shapes read as a list.
      if (isItemArray("ResourceRequirements"))
        {
          InterProcess.Types.BasicJsonArray v = getItemArray("ResourceRequirements");
          List<string> o = new List<string>();
          // Non-string entries become "" instead of being dropped, keeping the list length equal
          // to the array length.
          for (int i=0; i<v.size(); ++i) { o.Add(v.getItemString(i,"")); }
          return o;
        }
      else
        if (isItemString("ResourceRequirements"))
          {
            // A lone string becomes a one-element list; the setter always writes an array back.
            return new List<string>() { getItemString("ResourceRequirements","") };
          }
      // Missing or differently typed items give an empty list, never null.
      return new List<string>();
    }

    /** \brief Item access ResourceRequirements with default value; if not specified the default value is: "" */
    public void     setResourceRequirements(List<string>   value) { InterProcess.Types.BasicJsonArray v = new InterProcess.Types.BasicJsonArray(); for (int i=0; i<value.Count; ++i) { v.appendItem(new InterProcess.Types.BasicJsonValue()); v.setItemString(i, value[i]); } setItemArray("ResourceRequirements", v); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access AdditionalSubmitOptions */
    public string                   getAdditionalSubmitOptions()                { return getItemString("AdditionalSubmitOptions","")/* default value: "" */; }
    /// <summary>
    /// Defaults to "" when absent; the string is stored as given without parsing.
    /// </summary>
    public void                    setAdditionalSubmitOptions(string  value) { setItemString ("AdditionalSubmitOptions",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access AllowUserCustomSubmitArguments */
    public  bool                    getAllowUserCustomSubmitArguments()     { return getItemBool  ("AllowUserCustomSubmitArguments",true)/* default value: true */; }
    /// <summary>
    /// Defaults to true, so user submit arguments are allowed unless set false.
    /// </summary>
    public  void                    setAllowUserCustomSubmitArguments(bool    value) { setItemBool  ("AllowUserCustomSubmitArguments",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access ApplicationProfile */
    public string                   getApplicationProfile()                     { return getItemString("ApplicationProfile",""); }
    /// <summary>
    /// No default is marked here; a missing ApplicationProfile reads back as "".
    /// </summary>
    public void                    setApplicationProfile(string  value) { setItemString ("ApplicationProfile",value); }
    /** \brief Item access MetaDataFileMessageIndex */
    public int                      getMetaDataFileMessageIndex()               { return getItemInt32 ("MetaDataFileMessageIndex",10)/* default value: 10 */; }
    /// <summary>
    /// Reads 10 when absent. Defaults of the four message indexes differ: 10, 9, 8 and 7.
    /// </summary>
    public void                    setMetaDataFileMessageIndex(int   value) { setItemInt32 ("MetaDataFileMessageIndex",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access StateMessageIndex */
    public int                      getStateMessageIndex()                      { return getItemInt32 ("StateMessageIndex",9)/* default value: 9 */; }
    /// <summary>
    /// Reads 9 when absent.
    /// </summary>
    public void                    setStateMessageIndex(int   value) { setItemInt32 ("StateMessageIndex",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access RemovedMessageIndex */
    public int                      getRemovedMessageIndex()                    { return getItemInt32 ("RemovedMessageIndex",8)/* default value: 8 */; }
    /// <summary>
    /// Reads 8 when absent.
    /// </summary>
    public void                    setRemovedMessageIndex(int   value) { setItemInt32 ("RemovedMessageIndex",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access LockMessageIndex */
    public int                      getLockMessageIndex()                       { return getItemInt32 ("LockMessageIndex",7)/* default value: 7 */; }
    /// <summary>
    /// Reads 7 when absent.
    /// </summary>
    public void                    setLockMessageIndex(int   value) { setItemInt32 ("LockMessageIndex",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access LockUpdateTimeOut */
    public Int64                   getLockUpdateTimeOut()                      { return getItemInt64 ("LockUpdateTimeOut",30000)/* default value: 30000 */; }
    /// <summary>
    /// Reads 30000 when absent; stored as a 64-bit integer, unlike the 32-bit message indexes.
    /// </summary>
    public void                    setLockUpdateTimeOut(Int64   value) { setItemInt64 ("LockUpdateTimeOut",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access GenerateCommandScript */
    public  bool                    getGenerateCommandScript()                  { return getItemBool  ("GenerateCommandScript",true)/* default value: true */; }
    /// <summary>
    /// Defaults to true when absent.
    /// </summary>
    public  void                    setGenerateCommandScript(bool    value) { setItemBool  ("GenerateCommandScript",value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access CheckCommandScript */
    public  bool                    getCheckCommandScript()                     { return getItemBool  ("CheckCommandScript"  ,true)/* default value: true */; }
    /// <summary>
    /// Defaults to true when absent.
    /// </summary>
    public  void                    setCheckCommandScript(bool    value) { setItemBool  ("CheckCommandScript"  ,value); }
    /* This is not a really optional type, as it has a meaningful default value */
    /** \brief Item access LicenseScheduling */
    public  LSFDataLicenseSchedulingOptions    getLicenseScheduling()                   { return new LSFDataLicenseSchedulingOptions(getItemObject("LicenseScheduling")); }
    /// <summary>
    /// The getter always wraps the stored item in a new LSFDataLicenseSchedulingOptions, so its own
    /// defaults apply when LicenseScheduling is absent.
    /// </summary>
    public void                    setLicenseScheduling(LSFDataLicenseSchedulingOptions value) { setItemObject("LicenseScheduling",value); }
    #endregion
  }
}
