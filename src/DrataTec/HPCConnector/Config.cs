using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Base of the connector configs. The typed constructor stores the connector type under
    /// "Type"; the wrapping constructors keep the source's.
    /// </summary>
    public class Config : BasicJsonObject {
        public Config(HPCConnectorType valType) { setItemString("Type",HPCConnectorType_Helper.toString(valType)); }
        public Config(Config o) : base(o) { }
        public Config(JsonObject o) : base(o) { }
        public Config(BasicJsonObject o) : base(o) { }
    }
} // DrataTec.HPCConnector
