/*
 * Asks for storage details of the file named by FileId, the one string item this request keeps in
 * the base class's JSON storage; an unset id reads back as "".
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileStorageInfoRequestData : MessageCommandRequestData
	{
		public FileStorageInfoRequestData() : base() { }
		public FileStorageInfoRequestData(FileStorageInfoRequestData o) : base(o) { }
		public FileStorageInfoRequestData(JsonObject o) : base(o) { }
		public FileStorageInfoRequestData(MessageCommandRequestData o) : base(o) { }

		public FileStorageInfoRequestData(BasicJsonObject o) : base(o) { }

		// FileId: string
		public string getFileId()
		{
			return getItemString("FileId", "");
		}

		public void setFileId(string value)
		{
			setItemString("FileId", value);
		}
	}
}
