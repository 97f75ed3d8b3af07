using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// Who a client is: the application and the machine it runs on.
  /// </summary>
  public class ClientInfo : BasicJsonObject {
    public ClientInfo() { }
    public ClientInfo(ClientInfo o) : base(o) { }
    public ClientInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ClientInfo(BasicJsonObject o) : base(o) { }

    public ApplicationInfo getApplication() { return new ApplicationInfo(getItemObject("Application")); }
    public void setApplication(ApplicationInfo value) { setItemObject("Application", value); }

    public MachineInfo getMachine() { return new MachineInfo(getItemObject("Machine")); }
    public void setMachine(MachineInfo value) { setItemObject("Machine", value); }
  }
}
