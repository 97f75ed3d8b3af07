using InterProcess.Types;

namespace InterProcess {
  /// <summary>
  /// Platform of a machine, written by Platform_Helper, plus free detail text.
  /// </summary>
  public class PlatformInfo : BasicJsonObject {
    public PlatformInfo() { }
    public PlatformInfo(PlatformInfo o) : base(o) { }
    public PlatformInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public PlatformInfo(BasicJsonObject o) : base(o) { }

    public Utilities.Platform getType() { return Utilities.Platform_Helper.fromString(getItemString("Type", "")); }
    public void setType(Utilities.Platform value) { setItemString("Type", Utilities.Platform_Helper.toString(value)); }

    public string getDetail() { return getItemString("Detail", ""); }
    public void setDetail(string value) { setItemString("Detail", value); }
  }
}
