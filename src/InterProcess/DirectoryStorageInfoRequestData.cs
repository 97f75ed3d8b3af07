/*
 * Asks for storage details of the directory named by DirectoryId, the one item this request keeps
 * in the base class's JSON storage; an unset id reads back as "".
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryStorageInfoRequestData : MessageCommandRequestData
	{
		public DirectoryStorageInfoRequestData() : base() { }
		public DirectoryStorageInfoRequestData(DirectoryStorageInfoRequestData o) : base(o) { }
		public DirectoryStorageInfoRequestData(JsonObject o) : base(o) { }
		public DirectoryStorageInfoRequestData(MessageCommandRequestData o) : base(o) { }

		public DirectoryStorageInfoRequestData(BasicJsonObject o) : base(o) { }

		// DirectoryId: string
		public string getDirectoryId()
		{
			return getItemString("DirectoryId", "");
		}

		public void setDirectoryId(string value)
		{
			setItemString("DirectoryId", value);
		}
	}
}
