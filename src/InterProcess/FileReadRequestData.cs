/*
 * Describes a read of one file: its id, a u64 start position, an optional u64 length limit and a
 * FailIfNotExists flag, all items in the base class's JSON storage. Unset fields read back as "",
 * 0, an empty optional and false.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FileReadRequestData : MessageCommandRequestData
	{
		public FileReadRequestData() : base() { }
		public FileReadRequestData(FileReadRequestData o) : base(o) { }
		public FileReadRequestData(JsonObject o) : base(o) { }
		public FileReadRequestData(MessageCommandRequestData o) : base(o) { }

		public FileReadRequestData(BasicJsonObject o) : base(o) { }

		// FileId: string
		public string getFileId()
		{
			return getItemString("FileId", "");
		}

		public void setFileId(string value)
		{
			setItemString("FileId", value);
		}

		// StartPos: u64
		public UInt64 getStartPos()
		{
			return getItemUInt64("StartPos", 0);
		}

		public void setStartPos(UInt64 value)
		{
			setItemUInt64("StartPos", value);
		}

		// MaxLength: Optional<u64>
		public SimpleOptional<UInt64> getMaxLength()
		{
			// MaxLength is filled only when isItemUInt64 accepts the item, and setMaxLength
			// removes the key for an empty optional. No limit therefore stays distinct from an
			// explicit limit of 0.
			if (isItemUInt64("MaxLength"))
			{
				return new SimpleOptional<UInt64>(getItemUInt64("MaxLength", 0));
			}
			else
			{
				return new SimpleOptional<UInt64>();
			}
		}

		public void setMaxLength(SimpleOptional<UInt64> value)
		{
			if (value)
			{
				setItemUInt64("MaxLength", value.Value);
			}
			else
			{
				removeItem("MaxLength");
			}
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
	}
}
