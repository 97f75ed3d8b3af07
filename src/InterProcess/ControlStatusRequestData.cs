/*
 * Request payload for the status command. It declares no fields of its own, and its constructors
 * just hand their argument to MessageCommandRequestData.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlStatusRequestData : MessageCommandRequestData {
    public ControlStatusRequestData() { }
    public ControlStatusRequestData(ControlStatusRequestData o) : base(o) {}
    public ControlStatusRequestData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlStatusRequestData(MessageCommandRequestData o) : base(o) { }
    public ControlStatusRequestData(InterProcess.Types.BasicJsonObject o) : base(o) { }



  }
}
