using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Base of the add requests; each connector's request adds its own keys.
    /// </summary>
    public class QueueJobAddRequestData : MessageCommandRequestData {
        public QueueJobAddRequestData() { }
        public QueueJobAddRequestData(QueueJobAddRequestData o) : base(o) { }
        public QueueJobAddRequestData(JsonObject o) : base(o) { }
        public QueueJobAddRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobAddRequestData(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
