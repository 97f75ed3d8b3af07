/*
 * Adds no fields of its own. It reuses the download request's SourceFileId, TargetDirectoryId and
 * NewName, and its constructors only forward to FileDownloadRequestData.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class FastFileDownloadRequestData : FileDownloadRequestData
	{
		public FastFileDownloadRequestData() : base() { }
		public FastFileDownloadRequestData(FastFileDownloadRequestData o) : base(o) { }
		public FastFileDownloadRequestData(JsonObject o) : base(o) { }
		public FastFileDownloadRequestData(FileDownloadRequestData o) : base(o) { }

		public FastFileDownloadRequestData(BasicJsonObject o) : base(o) { }
	}
}
