/*
 * Holds license options in a JSON object with one optional 64-bit entry,
 * DefaultLicenseWaitTimeLimit, exposed as a SimpleOptional<long> so that a missing key and a
 * stored value can be told apart.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataLicenseOptions : InterProcess.Types.BasicJsonObject {
    public DataLicenseOptions()
      : base()
    {
    }

    public DataLicenseOptions(DataLicenseOptions o) : base(o)
    {
    }

    public DataLicenseOptions(JsonObject o) : base(o)
    {
    }

    public DataLicenseOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }

    // DefaultLicenseWaitTimeLimit "DefaultLicenseWaitTimeLimit"?<int64>
    public InterProcess.Types.SimpleOptional<long> getDefaultLicenseWaitTimeLimit()
    {
      // The value is read only when isItemInt64 reports the key; otherwise an empty optional is
      // returned, so the 0 passed below is not how absence is signalled.
      if (isItemInt64("DefaultLicenseWaitTimeLimit"))
      {
        return new InterProcess.Types.SimpleOptional<long>(getItemInt64("DefaultLicenseWaitTimeLimit", 0));
      }
      else
      {
        return new InterProcess.Types.SimpleOptional<long>();
      }
    }

    public void setDefaultLicenseWaitTimeLimit(InterProcess.Types.SimpleOptional<long> value)
    {
      // An empty optional removes the key rather than storing a placeholder, so a later get
      // returns empty again.
      if (value)
      {
        setItemInt64("DefaultLicenseWaitTimeLimit", value.Value);
      }
      else
      {
        removeItem("DefaultLicenseWaitTimeLimit");
      }
    }
  } // DataLicenseOptions
} // DrataTec.HPCConnector
