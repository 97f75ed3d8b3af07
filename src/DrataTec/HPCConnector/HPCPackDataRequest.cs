/*
 * Request payload type derived from MessageCommandRequestData with no members of its own. Each
 * constructor forwards its argument to the base.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackDataRequest : MessageCommandRequestData
	{
		public HPCPackDataRequest() : base()
		{
		}

		public HPCPackDataRequest(HPCPackDataRequest o) : base(o)
		{
		}

		public HPCPackDataRequest(JsonObject o) : base(o)
		{
		}

		public HPCPackDataRequest(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackDataRequest(BasicJsonObject o) : base(o)
		{
		}
	}
}
