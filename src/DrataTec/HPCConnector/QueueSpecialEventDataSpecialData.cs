using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Payload of a special event; each connector's events derive their own.
    /// </summary>
    public class QueueSpecialEventDataSpecialData : BasicJsonObject {
        public QueueSpecialEventDataSpecialData() { }
        public QueueSpecialEventDataSpecialData(QueueSpecialEventDataSpecialData o) : base(o) { }
        public QueueSpecialEventDataSpecialData(JsonObject o) : base(o) { }
        public QueueSpecialEventDataSpecialData(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
