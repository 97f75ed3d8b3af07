/*
 * Holds a directory-info reply whose one field is an optional FileInfo, read from and written to
 * an object item named FileInfo in the base class's storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryInfoReplyData : MessageCommandReplyData
	{
		public DirectoryInfoReplyData() : base() { }
		public DirectoryInfoReplyData(DirectoryInfoReplyData o) : base(o) { }
		public DirectoryInfoReplyData(JsonObject o) : base(o) { }
		public DirectoryInfoReplyData(MessageCommandReplyData o) : base(o) { }

		public DirectoryInfoReplyData(BasicJsonObject o) : base(o) { }

		// FileInfo: Optional<FileInfo>
		public SimpleOptional<FileInfo> getFileInfo()
		{
			// Only an object item is wrapped in a new FileInfo; any other shape gives an empty
			// optional.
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
