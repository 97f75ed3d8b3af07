/*
 * Request payload that names a job by id. It also carries the same submit info, metadata file id
 * and submit flag that HPCPackQueueJobAddRequestData carries.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueJobAddContinueRequestData : MessageCommandRequestData
	{
		public HPCPackQueueJobAddContinueRequestData() : base()
		{
		}

		public HPCPackQueueJobAddContinueRequestData(HPCPackQueueJobAddContinueRequestData o) : base(o)
		{
		}

		public HPCPackQueueJobAddContinueRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueJobAddContinueRequestData(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackQueueJobAddContinueRequestData(BasicJsonObject o) : base(o)
		{
		}

		public string getJobId()
		{
			// Reads as an empty string when no id is stored. Unlike the JobId in
			// HPCPackQueueJobAddReplyData, this one is a plain string, not an optional.
			return getItemString("JobId", "");
		}

		public void setJobId(string value)
		{
			setItemString("JobId", value);
		}

		public HPCPackJobSubmitInfo getSubmitInfo()
		{
			return new HPCPackJobSubmitInfo(getItemObject("SubmitInfo"));
		}

		public void setSubmitInfo(HPCPackJobSubmitInfo value)
		{
			setItemObject("SubmitInfo", value);
		}

		public string getMetaDataFileId()
		{
			return getItemString("MetaDataFileId", "");
		}

		public void setMetaDataFileId(string value)
		{
			setItemString("MetaDataFileId", value);
		}

		public bool getSubmitJob()
		{
			// Falls back to false when the key yields no value.
			return getItemBool("SubmitJob", false);
		}

		public void setSubmitJob(bool value)
		{
			setItemBool("SubmitJob", value);
		}
	}
}
