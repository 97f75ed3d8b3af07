using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueInfoReplyData : MessageCommandReplyData {
        public QueueInfoReplyData() { }
        public QueueInfoReplyData(QueueInfoReplyData o) : base(o) { }
        public QueueInfoReplyData(JsonObject o) : base(o) { }
        public QueueInfoReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueInfoReplyData(BasicJsonObject o) : base(o) { }

        public DataQueueInfo getQueueInfo() { return new DataQueueInfo(getItemObject("QueueInfo")); }
        public void setQueueInfo(DataQueueInfo value) { setItemObject("QueueInfo",value); }
    }
} // DrataTec.HPCConnector
