/*
 * Reply type for queue information that derives from QueueInfoReplyData without adding fields. Its
 * constructors forward to the base, which gives the payload its own type.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueInfoReplyData : QueueInfoReplyData
	{
		public HPCPackQueueInfoReplyData() : base()
		{
		}

		public HPCPackQueueInfoReplyData(HPCPackQueueInfoReplyData o) : base(o)
		{
		}

		public HPCPackQueueInfoReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueInfoReplyData(QueueInfoReplyData o) : base(o)
		{
		}

		public HPCPackQueueInfoReplyData(BasicJsonObject o) : base(o)
		{
		}
	}
}
