/*
 * Returns storage details for a file as an optional StorageInfo, stored as an object item named
 * Storage. Its shape matches the directory storage reply.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileStorageInfoReplyData : MessageCommandReplyData
	{
		public FileStorageInfoReplyData() : base() { }
		public FileStorageInfoReplyData(FileStorageInfoReplyData o) : base(o) { }
		public FileStorageInfoReplyData(JsonObject o) : base(o) { }
		public FileStorageInfoReplyData(MessageCommandReplyData o) : base(o) { }

		public FileStorageInfoReplyData(BasicJsonObject o) : base(o) { }

		// Storage: Optional<StorageInfo>
		public SimpleOptional<StorageInfo> getStorage()
		{
			// Only an object item is wrapped in a new StorageInfo; any other shape gives an empty
			// optional.
			if (isItemObject("Storage"))
			{
				return new SimpleOptional<StorageInfo>(new StorageInfo(getItemObject("Storage")));
			}
			else
			{
				return new SimpleOptional<StorageInfo>();
			}
		}

		public void setStorage(SimpleOptional<StorageInfo> value)
		{
			if (value)
			{
				setItemObject("Storage", value.Value);
			}
			else
			{
				removeItem("Storage");
			}
		}

	}
}
