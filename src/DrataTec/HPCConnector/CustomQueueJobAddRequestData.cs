using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Base of the Custom connector's add requests.
    /// </summary>
    public class CustomQueueJobAddRequestData : MessageCommandRequestData {
        public CustomQueueJobAddRequestData() { }
        public CustomQueueJobAddRequestData(CustomQueueJobAddRequestData o) : base(o) { }
        public CustomQueueJobAddRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobAddRequestData(MessageCommandRequestData o) : base(o) { }
        public CustomQueueJobAddRequestData(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
