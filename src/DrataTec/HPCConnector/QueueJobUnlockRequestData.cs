using System;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueJobUnlockRequestData : MessageCommandRequestData {
        public QueueJobUnlockRequestData() { }
        public QueueJobUnlockRequestData(QueueJobUnlockRequestData o) : base(o) { }
        public QueueJobUnlockRequestData(JsonObject o) : base(o) { }
        public QueueJobUnlockRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobUnlockRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }

        /// <summary>
        /// Force defaults to false when absent.
        /// </summary>
        public bool getForce() { return getItemBool("Force",false); }
        public void setForce(bool value) { setItemBool("Force",value); }
    }
} // DrataTec.HPCConnector
