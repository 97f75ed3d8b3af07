using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Diagnostics a queue reports for a job; carries whatever JSON it is given.
    /// </summary>
    public class DataJobDiagnostics : BasicJsonObject {
        public DataJobDiagnostics() { }
        public DataJobDiagnostics(DataJobDiagnostics o) : base(o) { }
        public DataJobDiagnostics(JsonObject o) : base(o) { }
        public DataJobDiagnostics(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
