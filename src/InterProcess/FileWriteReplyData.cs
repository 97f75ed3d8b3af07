/*
 * Reports the outcome of a file write as one Success flag, a bool item in the base class's JSON
 * storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileWriteReplyData : MessageCommandReplyData
	{
		public FileWriteReplyData() : base() { }
		public FileWriteReplyData(FileWriteReplyData o) : base(o) { }
		public FileWriteReplyData(JsonObject o) : base(o) { }
		public FileWriteReplyData(MessageCommandReplyData o) : base(o) { }

		public FileWriteReplyData(BasicJsonObject o) : base(o) { }

		// Success: bool
		public bool getSuccess()
		{
			// A reply that never had setSuccess called reads false.
			return getItemBool("Success", false);
		}

		public void setSuccess(bool value)
		{
			setItemBool("Success", value);
		}
	}
}
