/*
 * Describes a license server with the same HostName and Port accessors as DataServerInfo, which it
 * extends without adding keys; its constructors only forward to the base.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataLicenseServerInfo : DataServerInfo {
    public DataLicenseServerInfo()
      : base()
    {
    }

    public DataLicenseServerInfo(DataLicenseServerInfo o) : base(o)
    {
    }

    public DataLicenseServerInfo(JsonObject o) : base(o)
    {
    }

    public DataLicenseServerInfo(DataServerInfo o) : base(o)
    {
    }

    public DataLicenseServerInfo(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  } // DataLicenseServerInfo
} // DrataTec.HPCConnector
