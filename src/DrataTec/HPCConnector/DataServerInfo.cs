/*
 * Describes a server as a JSON object with a host name string and a 16-bit port. The host name
 * falls back to an empty string and the port to 0.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataServerInfo : InterProcess.Types.BasicJsonObject {
    public DataServerInfo()
      : base()
    {
    }

    public DataServerInfo(DataServerInfo o) : base(o)
    {
    }

    public DataServerInfo(JsonObject o) : base(o)
    {
    }

    public DataServerInfo(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }

    // HostName "HostName":<string>
    public string getHostName()
    {
      // An empty string is the fallback, so a caller cannot tell a missing host name from one
      // stored as empty.
      return getItemString("HostName", "");
    }

    public void setHostName(string value)
    {
      setItemString("HostName", value);
    }

    // Port "Port"?<uint16>=0
    public ushort getPort()
    {
      // Stored as uint16, so the port is limited to 0 through 65535 by its type; 0 is the fallback
      // when no port is stored.
      return getItemUInt16("Port", 0);
    }

    public void setPort(ushort value)
    {
      setItemUInt16("Port", value);
    }
  } // DataServerInfo
} // DrataTec.HPCConnector
