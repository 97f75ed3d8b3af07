/*
 * Reply payload for the configuration query command, carrying the service settings under the
 * "Config" key of the JSON object its base class wraps.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlQueryConfigReplyData : MessageCommandReplyData {
    public ControlQueryConfigReplyData() { }
    public ControlQueryConfigReplyData(ControlQueryConfigReplyData o) : base(o) {}
    public ControlQueryConfigReplyData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlQueryConfigReplyData(MessageCommandReplyData o) : base(o) { }
    public ControlQueryConfigReplyData(InterProcess.Types.BasicJsonObject o) : base(o) { }



    /// <summary>
    /// Builds a new IPCServiceSettingsJSON around the "Config" item on every call rather than
    /// keeping one here.
    /// </summary>
    public IPCServiceSettingsJSON getConfig() {
      return new IPCServiceSettingsJSON(getItemObject("Config"));
    }

    public void setConfig(IPCServiceSettingsJSON value) {
      setItemObject("Config", value);
    }
  }
}
