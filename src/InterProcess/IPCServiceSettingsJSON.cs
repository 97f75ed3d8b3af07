using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// Settings of an IPC service, exchanged by the Control subsystem's UpdateConfig and QueryConfig.
  /// </summary>
  public class IPCServiceSettingsJSON : BasicJsonObject {
    public IPCServiceSettingsJSON() { }
    public IPCServiceSettingsJSON(IPCServiceSettingsJSON o) : base(o) { }
    public IPCServiceSettingsJSON(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public IPCServiceSettingsJSON(BasicJsonObject o) : base(o) { }
  }
}
