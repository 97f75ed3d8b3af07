/*
 * Reply to a job-add request whose only field is an optional job id. Whether the JobId key is
 * present encodes the optional. setJobId with a value writes the key, and an empty optional
 * removes it. getJobId reports a value only while the key holds a string.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueJobAddReplyData : MessageCommandReplyData
	{
		public HPCPackQueueJobAddReplyData() : base()
		{
		}

		public HPCPackQueueJobAddReplyData(HPCPackQueueJobAddReplyData o) : base(o)
		{
		}

		public HPCPackQueueJobAddReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueJobAddReplyData(MessageCommandReplyData o) : base(o)
		{
		}

		public HPCPackQueueJobAddReplyData(BasicJsonObject o) : base(o)
		{
		}

		public SimpleOptional<string> getJobId()
		{
			if(isItemString("JobId"))
			{
				return new SimpleOptional<string>(getItemString("JobId", ""));
			}
			return new SimpleOptional<string>();
		}

		public void setJobId(SimpleOptional<string> value)
		{
			if(value)
			{
				setItemString("JobId", value.Value);
			}
			else
			{
				removeItem("JobId");
			}
		}
	}
}
