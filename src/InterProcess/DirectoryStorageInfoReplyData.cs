/*
 * Returns storage details for a directory as an optional StorageInfo, kept as an object item named
 * Storage in the base class's storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryStorageInfoReplyData : MessageCommandReplyData
	{
		public DirectoryStorageInfoReplyData() : base() { }
		public DirectoryStorageInfoReplyData(DirectoryStorageInfoReplyData o) : base(o) { }
		public DirectoryStorageInfoReplyData(JsonObject o) : base(o) { }
		public DirectoryStorageInfoReplyData(MessageCommandReplyData o) : base(o) { }

		public DirectoryStorageInfoReplyData(BasicJsonObject o) : base(o) { }

		// Storage: Optional<StorageInfo>
		public SimpleOptional<StorageInfo> getStorage()
		{
			// Only an object item is wrapped in a new StorageInfo; otherwise the optional is
			// empty.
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
				// An empty optional removes the Storage key instead of storing anything, which
				// clears any earlier value.
				removeItem("Storage");
			}
		}

	}
}
