using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Connector-specific options of a job info; carries whatever JSON it is given.
    /// </summary>
    public class DataJobInfoOptions : BasicJsonObject {
        public DataJobInfoOptions() { }
        public DataJobInfoOptions(DataJobInfoOptions o) : base(o) { }
        public DataJobInfoOptions(JsonObject o) : base(o) { }
        public DataJobInfoOptions(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
