using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueJobSubmitReplyData : MessageCommandReplyData {
        public QueueJobSubmitReplyData() { }
        public QueueJobSubmitReplyData(QueueJobSubmitReplyData o) : base(o) { }
        public QueueJobSubmitReplyData(JsonObject o) : base(o) { }
        public QueueJobSubmitReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobSubmitReplyData(BasicJsonObject o) : base(o) { }

        public bool getSuccess() { return getItemBool("Success",false); }
        public void setSuccess(bool value) { setItemBool("Success",value); }
    }
} // DrataTec.HPCConnector
