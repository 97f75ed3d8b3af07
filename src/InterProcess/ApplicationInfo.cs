using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// Name, version, process id and build id of a running application.
  /// </summary>
  public class ApplicationInfo : BasicJsonObject {
    public ApplicationInfo() { }
    public ApplicationInfo(ApplicationInfo o) : base(o) { }
    public ApplicationInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ApplicationInfo(BasicJsonObject o) : base(o) { }
    public ApplicationInfo(string name, ApplicationVersion version, int pid, string buildId) {
      setName(name);
      setVersion(version);
      setPID(pid);
      setBuildId(buildId);
    }

    public string getName() { return getItemString("Name", ""); }
    public void setName(string value) { setItemString("Name", value); }

    /// <summary>
    /// Stored as text such as "2023.2.3.0"; a missing item reads as the empty version.
    /// </summary>
    public ApplicationVersion getVersion() { return ApplicationVersion.fromString(getItemString("Version", "")); }
    public void setVersion(ApplicationVersion value) { setItemString("Version", value.toString('.')); }

    public long getPID() { return getItemInt64("PID", 0); }
    public void setPID(long value) { setItemInt64("PID", value); }

    public string getBuildId() { return getItemString("BuildId", ""); }
    public void setBuildId(string value) { setItemString("BuildId", value); }
  }
}
