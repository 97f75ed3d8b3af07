using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
  /** \brief Auto generated class from MeldafenDataCorporateLicenseServerInfo.schema.json */
  public class MeldafenDataCorporateLicenseServerInfo : InterProcess.Types.BasicJsonObject
  {
    #region Constructors and Destructor
    /** \brief Default constructor */
    public MeldafenDataCorporateLicenseServerInfo() : base() {}
    /** \brief Copy constructors
    * \param o R-value to copy */
    public MeldafenDataCorporateLicenseServerInfo(MeldafenDataCorporateLicenseServerInfo o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public MeldafenDataCorporateLicenseServerInfo(JsonObject o) : base(o) {}
    /** \brief Constructors from json objects
    * \param o R-value to copy */
    public MeldafenDataCorporateLicenseServerInfo(InterProcess.Types.BasicJsonObject o) : base(o) {}
    #endregion
    #region Item Access
    /** \brief Item access Type */
    public LicenseServerType     getType            ()                     { return LicenseServerType_Helper.fromString(getItemString("Type"           ,""), LicenseServerType.Unknown); }
    /// <summary>
    /// The type is stored as its string form; the getter maps a missing or unknown string to
    /// LicenseServerType.Unknown.
    /// </summary>
    public void                    setType            (LicenseServerType      value) { setItemString ("Type"           ,LicenseServerType_Helper.toString(value)); }
    /** \brief Item access LicenseServers */
    public List<DataLicenseServerInfo> getLicenseServers  ()
    {
      // LicenseServers is read either as an array or, below, as a single object, so both JSON
      // shapes give a list.
      if (isItemArray("LicenseServers"))
        {
          InterProcess.Types.BasicJsonArray v = getItemArray("LicenseServers");
          List<DataLicenseServerInfo> o = new List<DataLicenseServerInfo>();
          // Each array entry is wrapped as a DataLicenseServerInfo through getItemObject.
          for (int i=0; i<v.size(); ++i) { o.Add(new DataLicenseServerInfo(v.getItemObject(i))); }
          return o;
        }
      else
        if (isItemObject("LicenseServers"))
          {
            // A single object becomes a one-element list; the setter always writes an array.
            return new List<DataLicenseServerInfo>() { new DataLicenseServerInfo(getItemObject("LicenseServers")) };
          }
      // Missing or differently typed items yield an empty list rather than null.
      return new List<DataLicenseServerInfo>();
    }

    /** \brief Item access LicenseServers with default value; if not specified the default value is: <> */
    public void     setLicenseServers  (List<DataLicenseServerInfo>  value) { InterProcess.Types.BasicJsonArray v = new InterProcess.Types.BasicJsonArray(); for (int i=0; i<value.Count; ++i) { v.appendItem(new InterProcess.Types.BasicJsonValue()); v.setItemObject(i, value[i]); } setItemArray("LicenseServers", v); }
    /* This is not a really optional type, as it has a meaningful default value */
    #endregion
  }
}
