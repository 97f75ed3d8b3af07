/*
 * Asks for information on one file by FileId, with a FollowSymbolicLinks flag. Both are plain
 * items in the base class's JSON storage that read back as "" and false when unset.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileInfoRequestData : MessageCommandRequestData
	{
		public FileInfoRequestData() : base() { }
		public FileInfoRequestData(FileInfoRequestData o) : base(o) { }
		public FileInfoRequestData(JsonObject o) : base(o) { }
		public FileInfoRequestData(MessageCommandRequestData o) : base(o) { }

		public FileInfoRequestData(BasicJsonObject o) : base(o) { }

		// FileId: string
		public string getFileId()
		{
			return getItemString("FileId", "");
		}

		public void setFileId(string value)
		{
			setItemString("FileId", value);
		}

		// FollowSymbolicLinks: bool
		public bool getFollowSymbolicLinks()
		{
			// A request that never calls setFollowSymbolicLinks reads false here.
			return getItemBool("FollowSymbolicLinks", false);
		}

		public void setFollowSymbolicLinks(bool value)
		{
			setItemBool("FollowSymbolicLinks", value);
		}

	}
}
