/*
 * Request payload for the configuration update command, carrying the new service settings under
 * the "Config" key of the JSON object wrapped by its base class.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlUpdateConfigRequestData : MessageCommandRequestData {
    public ControlUpdateConfigRequestData() { }
    public ControlUpdateConfigRequestData(ControlUpdateConfigRequestData o) : base(o) {}
    public ControlUpdateConfigRequestData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlUpdateConfigRequestData(MessageCommandRequestData o) : base(o) { }
    public ControlUpdateConfigRequestData(InterProcess.Types.BasicJsonObject o) : base(o) { }



    /// <summary>
    /// Wraps the "Config" item in a new IPCServiceSettingsJSON on every call, so no settings object
    /// is kept between calls.
    /// </summary>
    public IPCServiceSettingsJSON getConfig() {
      return new IPCServiceSettingsJSON(getItemObject("Config"));
    }

    public void setConfig(IPCServiceSettingsJSON value) {
      setItemObject("Config", value);
    }
  }
}
