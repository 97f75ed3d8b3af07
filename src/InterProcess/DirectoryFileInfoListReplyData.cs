/*
 * Carries a directory listing reply as a list of FileInfo entries under the FileInfoList item.
 * Each entry is wrapped from, or written as, a JSON object in the base class's storage.
 */
using InterProcess.Types;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryFileInfoListReplyData : MessageCommandReplyData
	{
		public DirectoryFileInfoListReplyData() : base() { }
		public DirectoryFileInfoListReplyData(DirectoryFileInfoListReplyData o) : base(o) { }
		public DirectoryFileInfoListReplyData(JsonObject o) : base(o) { }
		public DirectoryFileInfoListReplyData(MessageCommandReplyData o) : base(o) { }

		public DirectoryFileInfoListReplyData(BasicJsonObject o) : base(o) { }

		// FileInfoList: List<FileInfo>
		public List<FileInfo> getFileInfoList()
		{
			// An array gives one FileInfo per element, a single object gives a one-item list, and
			// any other shape gives an empty list.
			if (isItemArray("FileInfoList"))
			{
				List<FileInfo> retList = new List<FileInfo>();
				BasicJsonArray a = getItemArray("FileInfoList");
				for (int i = 0; i < a.size(); i++)
				{
					retList.Add(new FileInfo(a.getItemObject(i)));
				}
				return retList;
			}
			else if (isItemObject("FileInfoList"))
			{
				return new List<FileInfo> { new FileInfo(getItemObject("FileInfoList")) };
			}
			else
			{
				return new List<FileInfo>();
			}
		}

		public void setFileInfoList(List<FileInfo> value)
		{
			BasicJsonArray arr = new BasicJsonArray();
			for (int i = 0; i < value.Count; i++)
			{
				// Appending a placeholder first gives slot i before setItemObject fills it. value
				// must not be null, since its Count is read.
				arr.appendItem(new BasicJsonValue());
				arr.setItemObject(i, value[i]);
			}
			setItemArray("FileInfoList", arr);
		}

	}
}
