/*
 * Answers an upload with an optional FileId string. It is the base that the fast-upload reply
 * extends with a Size.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileUploadReplyData : MessageCommandReplyData
	{
		public FileUploadReplyData() : base() { }
		public FileUploadReplyData(FileUploadReplyData o) : base(o) { }
		public FileUploadReplyData(JsonObject o) : base(o) { }
		public FileUploadReplyData(MessageCommandReplyData o) : base(o) { }

		public FileUploadReplyData(BasicJsonObject o) : base(o) { }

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
			// An empty optional removes the FileId key rather than storing an empty string, which
			// getFileId would read back as a filled optional.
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
