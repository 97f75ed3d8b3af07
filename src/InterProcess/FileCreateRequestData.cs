/*
 * Builds a file-creation request from a parent directory id, a new name, a FailIfExists flag and
 * the initial contents, all items in the base class's JSON storage. The contents travel as a
 * Base64 string and are converted back to bytes on each read.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileCreateRequestData : MessageCommandRequestData
	{
		public FileCreateRequestData() : base() { }
		public FileCreateRequestData(FileCreateRequestData o) : base(o) { }
		public FileCreateRequestData(JsonObject o) : base(o) { }
		public FileCreateRequestData(MessageCommandRequestData o) : base(o) { }

		public FileCreateRequestData(BasicJsonObject o) : base(o) { }

		// ParentDirectoryId: string
		public string getParentDirectoryId()
		{
			return getItemString("ParentDirectoryId", "");
		}

		public void setParentDirectoryId(string value)
		{
			setItemString("ParentDirectoryId", value);
		}

		// NewName: string
		public string getNewName()
		{
			return getItemString("NewName", "");
		}

		public void setNewName(string value)
		{
			setItemString("NewName", value);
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

		// Data: binary
		public byte[] getData()
		{
			// An unset Data reads as "", which decodes to an empty array. Malformed Base64 makes
			// Convert.FromBase64String throw a FormatException.
			return Convert.FromBase64String(getItemString("Data", ""));
		}

		public void setData(byte[] value)
		{
			// Bytes {1, 2, 3} are stored as "AQID".
			setItemString("Data", Convert.ToBase64String(value));
		}
	}
}
