/*
 * Configuration wrapper derived from Config, tagged with HPCConnectorType.HPCPackConnector by its
 * parameterless constructor. Its Options key holds an HPCPackConnectorOptions object, which
 * getOptions wraps anew on each call and setOptions stores as given.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackConnectorConfig : Config
	{
		public HPCPackConnectorConfig() : base(HPCConnectorType.HPCPackConnector)
		{
		}

		public HPCPackConnectorConfig(HPCPackConnectorConfig o) : base(o)
		{
		}

		public HPCPackConnectorConfig(JsonObject o) : base(o)
		{
		}

		public HPCPackConnectorConfig(Config o) : base(o)
		{
		}

		public HPCPackConnectorConfig(BasicJsonObject o) : base(o)
		{
		}

		public HPCPackConnectorOptions getOptions()
		{
			return new HPCPackConnectorOptions(getItemObject("Options"));
		}

		public void setOptions(HPCPackConnectorOptions value)
		{
			setItemObject("Options", value);
		}
	}
}
