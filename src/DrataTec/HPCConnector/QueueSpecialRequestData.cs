using System;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Runs a connector's special command, named by SpecialCommand, on SpecialData.
    /// </summary>
    public class QueueSpecialRequestData : MessageCommandRequestData {
        public QueueSpecialRequestData() { }
        public QueueSpecialRequestData(QueueSpecialRequestData o) : base(o) { }
        public QueueSpecialRequestData(JsonObject o) : base(o) { }
        public QueueSpecialRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueSpecialRequestData(BasicJsonObject o) : base(o) { }

        public string getSpecialCommand() { return getItemString("SpecialCommand",String.Empty); }
        public void setSpecialCommand(string value) { setItemString("SpecialCommand",value); }

        public QueueSpecialRequestDataSpecialData getSpecialData() { return new QueueSpecialRequestDataSpecialData(getItemObject("SpecialData")); }
        public void setSpecialData(QueueSpecialRequestDataSpecialData value) { setItemObject("SpecialData",value); }
    }
} // DrataTec.HPCConnector
