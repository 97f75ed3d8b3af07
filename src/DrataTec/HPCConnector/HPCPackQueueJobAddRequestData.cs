/*
 * Request payload for adding a job: an HPCPackJobSubmitInfo, a metadata file id and a submit flag.
 * HPCPackQueueJobAddContinueRequestData repeats the same three fields alongside a job id.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackQueueJobAddRequestData : MessageCommandRequestData
	{
		public HPCPackQueueJobAddRequestData() : base()
		{
		}

		public HPCPackQueueJobAddRequestData(HPCPackQueueJobAddRequestData o) : base(o)
		{
		}

		public HPCPackQueueJobAddRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackQueueJobAddRequestData(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackQueueJobAddRequestData(BasicJsonObject o) : base(o)
		{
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
			// Reads as an empty string when no id is stored.
			return getItemString("MetaDataFileId", "");
		}

		public void setMetaDataFileId(string value)
		{
			setItemString("MetaDataFileId", value);
		}

		public bool getSubmitJob()
		{
			// Falls back to false, so a request built without calling setSubmitJob reads false.
			return getItemBool("SubmitJob", false);
		}

		public void setSubmitJob(bool value)
		{
			setItemBool("SubmitJob", value);
		}
	}
}
