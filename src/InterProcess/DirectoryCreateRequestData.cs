/*
 * Reads and writes a directory-create request: a parent directory id, a token list and a
 * FailIfExists flag, each an item in the base class's JSON storage. Reads fall back to "", false
 * or an empty list.
 */
using InterProcess.Types;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryCreateRequestData : MessageCommandRequestData
	{
		public DirectoryCreateRequestData() : base() { }
		public DirectoryCreateRequestData(DirectoryCreateRequestData o) : base(o) { }
		public DirectoryCreateRequestData(JsonObject o) : base(o) { }
		public DirectoryCreateRequestData(MessageCommandRequestData o) : base(o) { }

		public DirectoryCreateRequestData(BasicJsonObject o) : base(o) { }

		// ParentDirectoryId: string
		public string getParentDirectoryId()
		{
			return getItemString("ParentDirectoryId", "");
		}

		public void setParentDirectoryId(string value)
		{
			setItemString("ParentDirectoryId", value);
		}

		// NewTokens: List<string>
		public List<string> getNewTokens()
		{
			// Accepts two shapes. An array such as ["a","b"] gives a two-item list, and a bare
			// string "a" gives ["a"]; any other shape gives an empty list.
			if (isItemArray("NewTokens"))
			{
				List<string> retList = new List<string>();
				BasicJsonArray a = getItemArray("NewTokens");
				for (int i = 0; i < a.size(); i++)
				{
					retList.Add(a.getItemString(i, ""));
				}
				return retList;
			}
			else if (isItemString("NewTokens"))
			{
				return new List<string> { getItemString("NewTokens", "") };
			}
			else
			{
				return new List<string>();
			}
		}

		public void setNewTokens(List<string> value)
		{
			BasicJsonArray arr = new BasicJsonArray();
			for (int i = 0; i < value.Count; i++)
			{
				// A placeholder is appended first so that index i exists when setItemString writes
				// it. An empty list still writes an empty array rather than removing the key.
				arr.appendItem(new BasicJsonValue());
				arr.setItemString(i, value[i]);
			}
			setItemArray("NewTokens", arr);
		}

		// FailIfExists: bool
		public bool getFailIfExists()
		{
			return getItemBool("FailIfExists", false);
		}

		public void setFailIfExists(bool value)
		{
			setItemBool("FailIfExists", value);
		}

	}
}
