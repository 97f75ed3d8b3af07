using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Reply payload of a special command; each connector's commands derive their own.
    /// </summary>
    public class QueueSpecialReplyDataSpecialData : BasicJsonObject {
        public QueueSpecialReplyDataSpecialData() { }
        public QueueSpecialReplyDataSpecialData(QueueSpecialReplyDataSpecialData o) : base(o) { }
        public QueueSpecialReplyDataSpecialData(JsonObject o) : base(o) { }
        public QueueSpecialReplyDataSpecialData(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
