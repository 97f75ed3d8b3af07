/*
 * Reply type derived from QueueListJobIdsReplyData that adds nothing. Its constructors forward
 * their argument to the base, which gives the payload a connector-specific type.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueListJobIdsReplyData : QueueListJobIdsReplyData
	{
		public HPCPackQueueListJobIdsReplyData() : base()
		{
		}

		public HPCPackQueueListJobIdsReplyData(HPCPackQueueListJobIdsReplyData o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsReplyData(QueueListJobIdsReplyData o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsReplyData(BasicJsonObject o) : base(o)
		{
		}
	}
}
