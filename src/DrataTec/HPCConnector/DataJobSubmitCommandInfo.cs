using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Command a connector runs to submit a job; carries whatever JSON it is given.
    /// </summary>
    public class DataJobSubmitCommandInfo : BasicJsonObject {
        public DataJobSubmitCommandInfo() { }
        public DataJobSubmitCommandInfo(DataJobSubmitCommandInfo o) : base(o) { }
        public DataJobSubmitCommandInfo(JsonObject o) : base(o) { }
        public DataJobSubmitCommandInfo(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
