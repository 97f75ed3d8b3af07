/*
 * Requests removal of one file, named by the FileId string item. It is the only field this request
 * keeps and reads back as "" when unset.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileRemoveRequestData : MessageCommandRequestData
	{
		public FileRemoveRequestData() : base() { }
		public FileRemoveRequestData(FileRemoveRequestData o) : base(o) { }
		public FileRemoveRequestData(JsonObject o) : base(o) { }
		public FileRemoveRequestData(MessageCommandRequestData o) : base(o) { }

		public FileRemoveRequestData(BasicJsonObject o) : base(o) { }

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
