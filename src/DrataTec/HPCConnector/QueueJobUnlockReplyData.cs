using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueJobUnlockReplyData : MessageCommandReplyData {
        public QueueJobUnlockReplyData() { }
        public QueueJobUnlockReplyData(QueueJobUnlockReplyData o) : base(o) { }
        public QueueJobUnlockReplyData(JsonObject o) : base(o) { }
        public QueueJobUnlockReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobUnlockReplyData(BasicJsonObject o) : base(o) { }

        public bool getSuccess() { return getItemBool("Success",false); }
        public void setSuccess(bool value) { setItemBool("Success",value); }
    }
} // DrataTec.HPCConnector
