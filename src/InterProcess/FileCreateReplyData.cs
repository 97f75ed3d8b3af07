/*
 * Answers a file creation with an optional FileId string, stored under FileId in the base class's
 * JSON storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileCreateReplyData : MessageCommandReplyData
	{
		public FileCreateReplyData() : base() { }
		public FileCreateReplyData(FileCreateReplyData o) : base(o) { }
		public FileCreateReplyData(JsonObject o) : base(o) { }
		public FileCreateReplyData(MessageCommandReplyData o) : base(o) { }

		public FileCreateReplyData(BasicJsonObject o) : base(o) { }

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
			if (value)
			{
				// An empty optional removes the key instead of writing an empty string. An empty
				// string would read back as a filled optional holding "".
				setItemString("FileId", value.Value);
			}
			else
			{
				removeItem("FileId");
			}
		}

	}
}
