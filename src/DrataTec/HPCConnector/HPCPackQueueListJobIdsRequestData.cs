/*
 * Request type derived from QueueListJobIdsRequestData that adds nothing. Its constructors forward
 * their argument to the base, which gives the payload a connector-specific type.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueListJobIdsRequestData : QueueListJobIdsRequestData
	{
		public HPCPackQueueListJobIdsRequestData() : base()
		{
		}

		public HPCPackQueueListJobIdsRequestData(HPCPackQueueListJobIdsRequestData o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsRequestData(QueueListJobIdsRequestData o) : base(o)
		{
		}

		public HPCPackQueueListJobIdsRequestData(BasicJsonObject o) : base(o)
		{
		}
	}
}
