/*
 * Reports the outcome of a directory removal as a single Success flag, stored as a bool item in
 * the base class's JSON storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryRemoveReplyData : MessageCommandReplyData
	{
		public DirectoryRemoveReplyData() : base() { }
		public DirectoryRemoveReplyData(DirectoryRemoveReplyData o) : base(o) { }
		public DirectoryRemoveReplyData(JsonObject o) : base(o) { }
		public DirectoryRemoveReplyData(MessageCommandReplyData o) : base(o) { }

		public DirectoryRemoveReplyData(BasicJsonObject o) : base(o) { }

		// Success: bool
		public bool getSuccess()
		{
			// A missing Success reads as false, as in the write reply.
			return getItemBool("Success", false);
		}

		public void setSuccess(bool value)
		{
			// Writes the flag unconditionally, so false is stored explicitly and reads back the
			// same as a missing key.
			setItemBool("Success", value);
		}
	}
}
