/*
 * Reply to a configuration update that carries a single Success flag on top of
 * MessageCommandReplyData.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackUpdateConfigReplyData : MessageCommandReplyData
	{
		public HPCPackUpdateConfigReplyData() : base()
		{
		}

		public HPCPackUpdateConfigReplyData(HPCPackUpdateConfigReplyData o) : base(o)
		{
		}

		public HPCPackUpdateConfigReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackUpdateConfigReplyData(MessageCommandReplyData o) : base(o)
		{
		}

		public HPCPackUpdateConfigReplyData(BasicJsonObject o) : base(o)
		{
		}

		public bool getSuccess()
		{
			// Falls back to false, so a reply on which setSuccess was never called reads as
			// unsuccessful.
			return getItemBool("Success", false);
		}

		public void setSuccess(bool value)
		{
			setItemBool("Success", value);
		}
	}
}
