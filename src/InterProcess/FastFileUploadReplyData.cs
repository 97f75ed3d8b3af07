/*
 * Extends the file-upload reply, which carries an optional FileId, with a u64 Size item; an unset
 * size reads back as 0.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FastFileUploadReplyData : FileUploadReplyData
	{
		public FastFileUploadReplyData() : base() { }
		public FastFileUploadReplyData(FastFileUploadReplyData o) : base(o) { }
		public FastFileUploadReplyData(JsonObject o) : base(o) { }
		public FastFileUploadReplyData(FileUploadReplyData o) : base(o) { }

		public FastFileUploadReplyData(BasicJsonObject o) : base(o) { }

		// Size: u64
		public UInt64 getSize()
		{
			return getItemUInt64("Size", 0);
		}

		public void setSize(UInt64 value)
		{
			setItemUInt64("Size", value);
		}
	}
}
