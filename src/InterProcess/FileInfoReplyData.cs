/*
 * Holds a file-info reply whose one field is an optional FileInfo, wrapped from or written as an
 * object item named FileInfo.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileInfoReplyData : MessageCommandReplyData
	{
		public FileInfoReplyData() : base() { }
		public FileInfoReplyData(FileInfoReplyData o) : base(o) { }
		public FileInfoReplyData(JsonObject o) : base(o) { }
		public FileInfoReplyData(MessageCommandReplyData o) : base(o) { }

		public FileInfoReplyData(BasicJsonObject o) : base(o) { }

		// FileInfo: Optional<FileInfo>
		public SimpleOptional<FileInfo> getFileInfo()
		{
			// Any shape other than an object gives an empty optional rather than a FileInfo built
			// from that item.
			if (isItemObject("FileInfo"))
			{
				return new SimpleOptional<FileInfo>(new FileInfo(getItemObject("FileInfo")));
			}
			else
			{
				return new SimpleOptional<FileInfo>();
			}
		}

		public void setFileInfo(SimpleOptional<FileInfo> value)
		{
			if (value)
			{
				setItemObject("FileInfo", value.Value);
			}
			else
			{
				removeItem("FileInfo");
			}
		}

	}
}
