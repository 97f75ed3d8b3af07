/*
 * Reply payload for the status command, exposing a single string stored under the "Status" key of
 * the wrapped JSON object.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlStatusReplyData : MessageCommandReplyData {
    public ControlStatusReplyData() { }
    public ControlStatusReplyData(ControlStatusReplyData o) : base(o) {}
    public ControlStatusReplyData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlStatusReplyData(MessageCommandReplyData o) : base(o) { }
    public ControlStatusReplyData(InterProcess.Types.BasicJsonObject o) : base(o) { }



    /// <summary>
    /// Passes an empty string as the fallback for the "Status" lookup.
    /// </summary>
    public string getStatus() {
      return getItemString("Status", "");
    }

    public void setStatus(string value) {
      setItemString("Status", value);
    }
  }
}
