/*
 * Reply payload type derived from MessageCommandReplyData with no members of its own. Each
 * constructor forwards its argument to the base.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackDataReply : MessageCommandReplyData
	{
		public HPCPackDataReply() : base()
		{
		}

		public HPCPackDataReply(HPCPackDataReply o) : base(o)
		{
		}

		public HPCPackDataReply(JsonObject o) : base(o)
		{
		}

		public HPCPackDataReply(MessageCommandReplyData o) : base(o)
		{
		}

		public HPCPackDataReply(BasicJsonObject o) : base(o)
		{
		}
	}
}
