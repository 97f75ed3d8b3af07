/*
 * Requests removal of a directory by id, with a Recurse flag. Both live as items in the base
 * class's JSON storage and read back as "" and false when unset.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryRemoveRequestData : MessageCommandRequestData
	{
		public DirectoryRemoveRequestData() : base() { }
		public DirectoryRemoveRequestData(DirectoryRemoveRequestData o) : base(o) { }
		public DirectoryRemoveRequestData(JsonObject o) : base(o) { }
		public DirectoryRemoveRequestData(MessageCommandRequestData o) : base(o) { }

		public DirectoryRemoveRequestData(BasicJsonObject o) : base(o) { }

		// DirectoryId: string
		public string getDirectoryId()
		{
			return getItemString("DirectoryId", "");
		}

		public void setDirectoryId(string value)
		{
			setItemString("DirectoryId", value);
		}

		// Recurse: bool
		public bool getRecurse()
		{
			// A request that never calls setRecurse reads false here.
			return getItemBool("Recurse", false);
		}

		public void setRecurse(bool value)
		{
			setItemBool("Recurse", value);
		}

	}
}
