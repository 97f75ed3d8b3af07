/*
 * Request type for queue information that derives from QueueInfoRequestData without adding fields.
 * Its constructors forward to the base, which gives the payload its own type.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueInfoRequestData : QueueInfoRequestData
	{
		public HPCPackQueueInfoRequestData() : base()
		{
		}

		public HPCPackQueueInfoRequestData(HPCPackQueueInfoRequestData o) : base(o)
		{
		}

		public HPCPackQueueInfoRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueInfoRequestData(QueueInfoRequestData o) : base(o)
		{
		}

		public HPCPackQueueInfoRequestData(BasicJsonObject o) : base(o)
		{
		}
	}
}
