/*
 * Configuration wrapper derived from ConfigJobRegistry, whose parameterless constructor passes
 * HPCConnectorType.HPCPack to the base. Its Options key holds an HPCPackOptions object, which
 * getOptions wraps in a new HPCPackOptions on every call.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackConfig : ConfigJobRegistry
	{
		public HPCPackConfig() : base(HPCConnectorType.HPCPack)
		{
		}

		public HPCPackConfig(HPCPackConfig o) : base(o)
		{
		}

		public HPCPackConfig(JsonObject o) : base(o)
		{
		}

		public HPCPackConfig(ConfigJobRegistry o) : base(o)
		{
		}

		public HPCPackConfig(BasicJsonObject o) : base(o)
		{
		}

		public HPCPackOptions getOptions()
		{
			return new HPCPackOptions(getItemObject("Options"));
		}

		public void setOptions(HPCPackOptions value)
		{
			setItemObject("Options", value);
		}
	}
}
