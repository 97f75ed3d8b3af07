/*
 * Wraps a directory-create reply whose only field is an optional DirectoryId, held as a string
 * item in the base class's JSON storage. Each constructor passes its source form unchanged to the
 * base.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryCreateReplyData : MessageCommandReplyData
	{
		public DirectoryCreateReplyData() : base() { }
		public DirectoryCreateReplyData(DirectoryCreateReplyData o) : base(o) { }
		public DirectoryCreateReplyData(JsonObject o) : base(o) { }
		public DirectoryCreateReplyData(MessageCommandReplyData o) : base(o) { }

		public DirectoryCreateReplyData(BasicJsonObject o) : base(o) { }

		// DirectoryId: Optional<string>
		public SimpleOptional<string> getDirectoryId()
		{
			// Only a value that isItemString accepts yields a filled optional; any other case
			// returns an empty one.
			if (isItemString("DirectoryId"))
			{
				return new SimpleOptional<string>(getItemString("DirectoryId", ""));
			}
			else
			{
				return new SimpleOptional<string>();
			}
		}

		public void setDirectoryId(SimpleOptional<string> value)
		{
			if (value)
			{
				setItemString("DirectoryId", value.Value);
			}
			else
			{
				removeItem("DirectoryId");
			}
		}

	}
}
