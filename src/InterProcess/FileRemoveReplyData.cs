/*
 * Reports the outcome of a file removal as a single Success flag stored as a bool item in the base
 * class's JSON storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileRemoveReplyData : MessageCommandReplyData
	{
		public FileRemoveReplyData() : base() { }
		public FileRemoveReplyData(FileRemoveReplyData o) : base(o) { }
		public FileRemoveReplyData(JsonObject o) : base(o) { }
		public FileRemoveReplyData(MessageCommandReplyData o) : base(o) { }

		public FileRemoveReplyData(BasicJsonObject o) : base(o) { }

		// Success: bool
		public bool getSuccess()
		{
			// A missing Success reads as false.
			return getItemBool("Success", false);
		}

		public void setSuccess(bool value)
		{
			// false is written as an explicit item, not by removing the key.
			setItemBool("Success", value);
		}
	}
}
