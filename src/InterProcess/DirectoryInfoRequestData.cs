/*
 * Asks for information on one directory, given by its id, with a flag for following symbolic
 * links. Both are plain items in the base class's JSON storage, and reads fall back to "" and
 * false.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryInfoRequestData : MessageCommandRequestData
	{
		public DirectoryInfoRequestData() : base() { }
		public DirectoryInfoRequestData(DirectoryInfoRequestData o) : base(o) { }
		public DirectoryInfoRequestData(JsonObject o) : base(o) { }
		public DirectoryInfoRequestData(MessageCommandRequestData o) : base(o) { }

		public DirectoryInfoRequestData(BasicJsonObject o) : base(o) { }

		// DirectoryId: string
		public string getDirectoryId()
		{
			return getItemString("DirectoryId", "");
		}

		public void setDirectoryId(string value)
		{
			setItemString("DirectoryId", value);
		}

		// FollowSymbolicLinks: bool
		public bool getFollowSymbolicLinks()
		{
			return getItemBool("FollowSymbolicLinks", false);
		}

		public void setFollowSymbolicLinks(bool value)
		{
			setItemBool("FollowSymbolicLinks", value);
		}

	}
}
