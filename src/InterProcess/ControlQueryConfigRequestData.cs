/*
 * Request payload for the configuration query command. It adds no fields, and each constructor
 * only passes its argument on to MessageCommandRequestData.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlQueryConfigRequestData : MessageCommandRequestData {
    public ControlQueryConfigRequestData() { }
    public ControlQueryConfigRequestData(ControlQueryConfigRequestData o) : base(o) {}
    public ControlQueryConfigRequestData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlQueryConfigRequestData(MessageCommandRequestData o) : base(o) { }
    public ControlQueryConfigRequestData(InterProcess.Types.BasicJsonObject o) : base(o) { }



  }
}
