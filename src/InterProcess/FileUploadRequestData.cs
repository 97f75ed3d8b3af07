/*
 * Describes an upload by source file id, target directory id and new name, three string items in
 * the base class's JSON storage. The fast-upload request adds a Size to these.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileUploadRequestData : MessageCommandRequestData
	{
		public FileUploadRequestData() : base() { }
		public FileUploadRequestData(FileUploadRequestData o) : base(o) { }
		public FileUploadRequestData(JsonObject o) : base(o) { }
		public FileUploadRequestData(MessageCommandRequestData o) : base(o) { }

		public FileUploadRequestData(BasicJsonObject o) : base(o) { }

		// SourceFileId: string
		public string getSourceFileId()
		{
			// Every getter passes "" as its fallback, so an unset field and an empty one read back
			// alike.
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
