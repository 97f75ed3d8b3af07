/*
 * Answers a download with an optional FileId string. It is the base that the fast-download reply
 * extends with Name and Size.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileDownloadReplyData : MessageCommandReplyData
	{
		public FileDownloadReplyData() : base() { }
		public FileDownloadReplyData(FileDownloadReplyData o) : base(o) { }
		public FileDownloadReplyData(JsonObject o) : base(o) { }
		public FileDownloadReplyData(MessageCommandReplyData o) : base(o) { }

		public FileDownloadReplyData(BasicJsonObject o) : base(o) { }

		// FileId: Optional<string>
		public SimpleOptional<string> getFileId()
		{
			// A FileId item that isItemString accepts yields a filled optional; otherwise the
			// optional is empty.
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
				setItemString("FileId", value.Value);
			}
			else
			{
				removeItem("FileId");
			}
		}

	}
}
