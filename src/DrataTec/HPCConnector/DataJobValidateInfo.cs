using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// One result of validating a job before it is added; carries whatever JSON it is given.
    /// </summary>
    public class DataJobValidateInfo : BasicJsonObject {
        public DataJobValidateInfo() { }
        public DataJobValidateInfo(DataJobValidateInfo o) : base(o) { }
        public DataJobValidateInfo(JsonObject o) : base(o) { }
        public DataJobValidateInfo(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
