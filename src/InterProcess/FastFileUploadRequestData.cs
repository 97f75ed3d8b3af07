/*
 * Adds a u64 Size item to the upload request's SourceFileId, TargetDirectoryId and NewName. The
 * size is stored as an unsigned 64-bit item and reads back as 0 when unset.
 */
using InterProcess.Types;
using System;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FastFileUploadRequestData : FileUploadRequestData
	{
		public FastFileUploadRequestData() : base() { }
		public FastFileUploadRequestData(FastFileUploadRequestData o) : base(o) { }
		public FastFileUploadRequestData(JsonObject o) : base(o) { }
		public FastFileUploadRequestData(FileUploadRequestData o) : base(o) { }

		public FastFileUploadRequestData(BasicJsonObject o) : base(o) { }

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
