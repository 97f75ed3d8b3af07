/*
 * Reply type for termination, derived from MessageCommandReplyData with no added fields. Each
 * constructor forwards its argument to the base.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackTerminateReplyData : MessageCommandReplyData
	{
		public HPCPackTerminateReplyData() : base()
		{
		}

		public HPCPackTerminateReplyData(HPCPackTerminateReplyData o) : base(o)
		{
		}

		public HPCPackTerminateReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackTerminateReplyData(MessageCommandReplyData o) : base(o)
		{
		}

		public HPCPackTerminateReplyData(BasicJsonObject o) : base(o)
		{
		}
	}
}
