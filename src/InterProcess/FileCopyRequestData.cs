/*
 * Describes a file copy by source file id, target directory id and new name. These are three
 * string items in the base class's JSON storage, and each reads back as "" when unset.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileCopyRequestData : MessageCommandRequestData
	{
		public FileCopyRequestData() : base() { }
		public FileCopyRequestData(FileCopyRequestData o) : base(o) { }
		public FileCopyRequestData(JsonObject o) : base(o) { }
		public FileCopyRequestData(MessageCommandRequestData o) : base(o) { }

		public FileCopyRequestData(BasicJsonObject o) : base(o) { }

		// SourceFileId: string
		public string getSourceFileId()
		{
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
			// An unset name and an explicitly empty one read back the same, as "".
			return getItemString("NewName", "");
		}

		public void setNewName(string value)
		{
			setItemString("NewName", value);
		}

	}
}
