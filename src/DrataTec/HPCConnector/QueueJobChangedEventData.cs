using System;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Sent when something about a job has changed.
    /// </summary>
    public class QueueJobChangedEventData : MessageCommandEventData {
        public QueueJobChangedEventData() { }
        public QueueJobChangedEventData(QueueJobChangedEventData o) : base(o) { }
        public QueueJobChangedEventData(JsonObject o) : base(o) { }
        public QueueJobChangedEventData(MessageCommandEventData o) : base(o) { }
        public QueueJobChangedEventData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
    }
} // DrataTec.HPCConnector
