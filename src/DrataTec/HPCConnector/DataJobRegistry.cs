using System;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Stored registry of a connector's jobs. The typed constructor stores the connector type
    /// under "Type".
    /// </summary>
    public class DataJobRegistry : BasicJsonObject {
        public DataJobRegistry(HPCConnectorType valType) { setItemString("Type",HPCConnectorType_Helper.toString(valType)); }
        public DataJobRegistry(DataJobRegistry o) : base(o) { }
        public DataJobRegistry(JsonObject o) : base(o) { }
        public DataJobRegistry(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Stored as dotted text, for example "1.2.0".
        /// </summary>
        public BasicVersion getVersion() { return BasicVersion.fromString(getItemString("Version",String.Empty),'.'); }
        public void setVersion(BasicVersion value) { setItemString("Version",value.toString('.')); }
    }
} // DrataTec.HPCConnector
