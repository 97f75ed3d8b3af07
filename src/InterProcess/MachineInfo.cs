using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// User and host an application runs as, with the host's platform.
  /// </summary>
  public class MachineInfo : BasicJsonObject {
    public MachineInfo() { }
    public MachineInfo(MachineInfo o) : base(o) { }
    public MachineInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public MachineInfo(BasicJsonObject o) : base(o) { }
    public MachineInfo(string userName, string hostName, PlatformInfo platform) {
      setUserName(userName);
      setHostName(hostName);
      setPlatform(platform);
    }

    public string getUserName() { return getItemString("UserName", ""); }
    public void setUserName(string value) { setItemString("UserName", value); }

    public string getHostName() { return getItemString("HostName", ""); }
    public void setHostName(string value) { setItemString("HostName", value); }

    public PlatformInfo getPlatform() { return new PlatformInfo(getItemObject("Platform")); }
    public void setPlatform(PlatformInfo value) { setItemObject("Platform", value); }
  }
}
