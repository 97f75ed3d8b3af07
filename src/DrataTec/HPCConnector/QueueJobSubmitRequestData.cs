using System;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueJobSubmitRequestData : MessageCommandRequestData {
        public QueueJobSubmitRequestData() { }
        public QueueJobSubmitRequestData(QueueJobSubmitRequestData o) : base(o) { }
        public QueueJobSubmitRequestData(JsonObject o) : base(o) { }
        public QueueJobSubmitRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobSubmitRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
    }
} // DrataTec.HPCConnector
