using System;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// What a client stored about one of its jobs: the id and the client that added it.
    /// </summary>
    public class DataJobMetaData : BasicJsonObject {
        public DataJobMetaData() { }
        public DataJobMetaData(DataJobMetaData o) : base(o) { }
        public DataJobMetaData(JsonObject o) : base(o) { }
        public DataJobMetaData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }

        public ClientInfo getClientInfo() { return new ClientInfo(getItemObject("ClientInfo")); }
        public void setClientInfo(ClientInfo value) { setItemObject("ClientInfo",value); }
    }
} // DrataTec.HPCConnector
