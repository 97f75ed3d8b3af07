/*
 * Describes a download by source file id, target directory id and new name, three string items in
 * the base class's JSON storage. The fast-download request inherits all three unchanged.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileDownloadRequestData : MessageCommandRequestData
	{
		public FileDownloadRequestData() : base() { }
		public FileDownloadRequestData(FileDownloadRequestData o) : base(o) { }
		public FileDownloadRequestData(JsonObject o) : base(o) { }
		public FileDownloadRequestData(MessageCommandRequestData o) : base(o) { }

		public FileDownloadRequestData(BasicJsonObject o) : base(o) { }

		// SourceFileId: string
		public string getSourceFileId()
		{
			// Each getter passes "" as its fallback, so an unset id or name cannot be told apart
			// from an empty one.
			return getItemString("SourceFileId", "");
		}

		public void setSourceFileId(string value)
		{
			setItemString("SourceFileId", value);
		}

		// TargetDirectoryId: string
		public string getTargetDirectoryId()
		{
			return getItemString("TargetDirectoryId", "");
		}

		public void setTargetDirectoryId(string value)
		{
			setItemString("TargetDirectoryId", value);
		}

		// NewName: string
		public string getNewName()
		{
			return getItemString("NewName", "");
		}

		public void setNewName(string value)
		{
			setItemString("NewName", value);
		}

	}
}
