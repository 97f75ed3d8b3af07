/*
 * Reply payload for the configuration update command. It has no fields beyond its base, and each
 * constructor forwards its argument to MessageCommandReplyData.
 */
using InterProcess.Types;


namespace InterProcess {
  public class ControlUpdateConfigReplyData : MessageCommandReplyData {
    public ControlUpdateConfigReplyData() { }
    public ControlUpdateConfigReplyData(ControlUpdateConfigReplyData o) : base(o) {}
    public ControlUpdateConfigReplyData(System.Text.Json.Nodes.JsonObject o) : base(o) { }
    public ControlUpdateConfigReplyData(MessageCommandReplyData o) : base(o) { }
    public ControlUpdateConfigReplyData(InterProcess.Types.BasicJsonObject o) : base(o) { }



  }
}
