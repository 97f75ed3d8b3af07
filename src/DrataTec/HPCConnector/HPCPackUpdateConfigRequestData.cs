/*
 * Request payload that carries a whole HPCPackConfig under the Config key. getConfig builds a new
 * HPCPackConfig over the stored object on each call. The matching reply type reports the outcome
 * as a Success flag.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackUpdateConfigRequestData : MessageCommandRequestData
	{
		public HPCPackUpdateConfigRequestData() : base()
		{
		}

		public HPCPackUpdateConfigRequestData(HPCPackUpdateConfigRequestData o) : base(o)
		{
		}

		public HPCPackUpdateConfigRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackUpdateConfigRequestData(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackUpdateConfigRequestData(BasicJsonObject o) : base(o)
		{
		}

		public HPCPackConfig getConfig()
		{
			return new HPCPackConfig(getItemObject("Config"));
		}

		public void setConfig(HPCPackConfig value)
		{
			setItemObject("Config", value);
		}
	}
}
