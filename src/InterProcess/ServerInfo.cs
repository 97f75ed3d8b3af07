using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// Who a server is; the same keys as ClientInfo.
  /// </summary>
  public class ServerInfo : BasicJsonObject {
    public ServerInfo() { }
    public ServerInfo(ServerInfo o) : base(o) { }
    public ServerInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ServerInfo(BasicJsonObject o) : base(o) { }

    public ApplicationInfo getApplication() { return new ApplicationInfo(getItemObject("Application")); }
    public void setApplication(ApplicationInfo value) { setItemObject("Application", value); }

    public MachineInfo getMachine() { return new MachineInfo(getItemObject("Machine")); }
    public void setMachine(MachineInfo value) { setItemObject("Machine", value); }
  }
}
