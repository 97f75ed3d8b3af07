using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Config of connectors run through a process manager.
    /// </summary>
    public class ConfigProcessManager : Config {
        public ConfigProcessManager(HPCConnectorType valType) : base(valType) { }
        public ConfigProcessManager(ConfigProcessManager o) : base(o) { }
        public ConfigProcessManager(JsonObject o) : base(o) { }
        public ConfigProcessManager(Config o) : base(o) { }
        public ConfigProcessManager(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
