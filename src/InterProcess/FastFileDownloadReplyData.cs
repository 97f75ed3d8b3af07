/*
 * Extends the file-download reply, with its optional FileId, by a Name string and a u64 Size, both
 * stored as items alongside the inherited field.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FastFileDownloadReplyData : FileDownloadReplyData
	{
		public FastFileDownloadReplyData() : base() { }
		public FastFileDownloadReplyData(FastFileDownloadReplyData o) : base(o) { }
		public FastFileDownloadReplyData(JsonObject o) : base(o) { }
		public FastFileDownloadReplyData(FileDownloadReplyData o) : base(o) { }

		public FastFileDownloadReplyData(BasicJsonObject o) : base(o) { }

		// Name: string
		public string getName()
		{
			return getItemString("Name", "");
		}

		public void setName(string value)
		{
			setItemString("Name", value);
		}

		// Size: u64
		public UInt64 getSize()
		{
			// Size is read as an unsigned 64-bit item with 0 as its fallback, so an absent size
			// and a size of 0 look alike.
			return getItemUInt64("Size", 0);
		}

		public void setSize(UInt64 value)
		{
			setItemUInt64("Size", value);
		}
	}
}
