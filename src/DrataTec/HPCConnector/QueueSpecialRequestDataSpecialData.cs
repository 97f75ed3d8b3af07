using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Payload of a special command; each connector's commands derive their own.
    /// </summary>
    public class QueueSpecialRequestDataSpecialData : BasicJsonObject {
        public QueueSpecialRequestDataSpecialData() { }
        public QueueSpecialRequestDataSpecialData(QueueSpecialRequestDataSpecialData o) : base(o) { }
        public QueueSpecialRequestDataSpecialData(JsonObject o) : base(o) { }
        public QueueSpecialRequestDataSpecialData(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
