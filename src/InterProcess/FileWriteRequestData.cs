/*
 * Describes a write to one file: its id, Append and FailIfNotExists flags, and the bytes to write,
 * all items in the base class's JSON storage. The bytes are kept as a Base64 string and converted
 * on every get and set.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileWriteRequestData : MessageCommandRequestData
	{
		public FileWriteRequestData() : base() { }
		public FileWriteRequestData(FileWriteRequestData o) : base(o) { }
		public FileWriteRequestData(JsonObject o) : base(o) { }
		public FileWriteRequestData(MessageCommandRequestData o) : base(o) { }

		public FileWriteRequestData(BasicJsonObject o) : base(o) { }

		// FileId: string
		public string getFileId()
		{
			return getItemString("FileId", "");
		}

		public void setFileId(string value)
		{
			setItemString("FileId", value);
		}

		// Append: bool
		public bool getAppend()
		{
			return getItemBool("Append", false);
		}

		public void setAppend(bool value)
		{
			setItemBool("Append", value);
		}

		// FailIfNotExists: bool
		public bool getFailIfNotExists()
		{
			return getItemBool("FailIfNotExists", false);
		}

		public void setFailIfNotExists(bool value)
		{
			setItemBool("FailIfNotExists", value);
		}

		// Data: binary
		public byte[] getData()
		{
			// An unset Data decodes from "" to an empty array; malformed Base64 throws
			// FormatException.
			return Convert.FromBase64String(getItemString("Data", ""));
		}

		public void setData(byte[] value)
		{
			// value must not be null, because Convert.ToBase64String throws ArgumentNullException
			// for it.
			setItemString("Data", Convert.ToBase64String(value));
		}
	}
}
