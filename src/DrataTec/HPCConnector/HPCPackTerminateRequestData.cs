/*
 * Request type for termination, derived from MessageCommandRequestData with no added fields. Each
 * constructor forwards its argument to the base.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackTerminateRequestData : MessageCommandRequestData
	{
		public HPCPackTerminateRequestData() : base()
		{
		}

		public HPCPackTerminateRequestData(HPCPackTerminateRequestData o) : base(o)
		{
		}

		public HPCPackTerminateRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackTerminateRequestData(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackTerminateRequestData(BasicJsonObject o) : base(o)
		{
		}
	}
}
