/*
 * JSON-backed record holding a single "Suffix" string. Its constructors forward their argument to
 * BasicJsonObject.
 */
using InterProcess.Types;


namespace InterProcess {
  public class InterProcessIPCCommClientWithSocketInfo : BasicJsonObject {
    public InterProcessIPCCommClientWithSocketInfo() { }
    public InterProcessIPCCommClientWithSocketInfo(InterProcessIPCCommClientWithSocketInfo o) : base(o) {}
    public InterProcessIPCCommClientWithSocketInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public InterProcessIPCCommClientWithSocketInfo(InterProcess.Types.BasicJsonObject o) : base(o) { }



    /// <summary>
    /// Passes an empty string as the fallback for the "Suffix" lookup.
    /// </summary>
    public string getSuffix() {
      return getItemString("Suffix", "");
    }

    public void setSuffix(string value) {
      setItemString("Suffix", value);
    }
  }
}
