/*
 * Answers a file copy with an optional FileId string, kept under the FileId key in the base
 * class's JSON storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileCopyReplyData : MessageCommandReplyData
	{
		public FileCopyReplyData() : base() { }
		public FileCopyReplyData(FileCopyReplyData o) : base(o) { }
		public FileCopyReplyData(JsonObject o) : base(o) { }
		public FileCopyReplyData(MessageCommandReplyData o) : base(o) { }

		public FileCopyReplyData(BasicJsonObject o) : base(o) { }

		// FileId: Optional<string>
		public SimpleOptional<string> getFileId()
		{
			if (isItemString("FileId"))
			{
				return new SimpleOptional<string>(getItemString("FileId", ""));
			}
			else
			{
				return new SimpleOptional<string>();
			}
		}

		public void setFileId(SimpleOptional<string> value)
		{
			// A filled optional writes its string. An empty one removes the key, so the field is
			// absent rather than left holding an earlier id.
			if (value)
			{
				setItemString("FileId", value.Value);
			}
			else
			{
				removeItem("FileId");
			}
		}

	}
}
