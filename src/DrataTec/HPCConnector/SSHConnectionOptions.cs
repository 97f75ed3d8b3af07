using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// SSH connection settings of a connector; carries whatever JSON it is given.
    /// </summary>
    public class SSHConnectionOptions : BasicJsonObject {
        public SSHConnectionOptions() { }
        public SSHConnectionOptions(SSHConnectionOptions o) : base(o) { }
        public SSHConnectionOptions(JsonObject o) : base(o) { }
        public SSHConnectionOptions(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
