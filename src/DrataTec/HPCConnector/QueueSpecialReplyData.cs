using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueSpecialReplyData : MessageCommandReplyData {
        public QueueSpecialReplyData() { }
        public QueueSpecialReplyData(QueueSpecialReplyData o) : base(o) { }
        public QueueSpecialReplyData(JsonObject o) : base(o) { }
        public QueueSpecialReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueSpecialReplyData(BasicJsonObject o) : base(o) { }

        public QueueSpecialReplyDataSpecialData getSpecialData() { return new QueueSpecialReplyDataSpecialData(getItemObject("SpecialData")); }
        public void setSpecialData(QueueSpecialReplyDataSpecialData value) { setItemObject("SpecialData",value); }
    }
} // DrataTec.HPCConnector
