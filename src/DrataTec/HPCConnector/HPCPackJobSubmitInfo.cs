/*
 * Describes a job submission: a DataJobSubmitInfo plus a command line, a work directory and an
 * HPCPackInterfaceInfo, each under its own key. The nested objects are wrapped in new typed
 * instances on each get, and the string fields fall back to empty strings.
 * HPCPackQueueJobAddRequestData and HPCPackQueueJobAddContinueRequestData both carry it as
 * SubmitInfo.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackJobSubmitInfo : BasicJsonObject
	{
		public HPCPackJobSubmitInfo() : base()
		{
		}

		public HPCPackJobSubmitInfo(HPCPackJobSubmitInfo o) : base(o)
		{
		}

		public HPCPackJobSubmitInfo(JsonObject o) : base(o)
		{
		}

		public HPCPackJobSubmitInfo(BasicJsonObject o) : base(o)
		{
		}

		public DataJobSubmitInfo getJobSubmitInfo()
		{
			return new DataJobSubmitInfo(getItemObject("JobSubmitInfo"));
		}

		public void setJobSubmitInfo(DataJobSubmitInfo value)
		{
			setItemObject("JobSubmitInfo", value);
		}

		public string getCommandLine()
		{
			return getItemString("CommandLine", "");
		}

		public void setCommandLine(string value)
		{
			setItemString("CommandLine", value);
		}

		public string getWorkDirectory()
		{
			return getItemString("WorkDirectory", "");
		}

		public void setWorkDirectory(string value)
		{
			setItemString("WorkDirectory", value);
		}

		public HPCPackInterfaceInfo getInterfaceInfo()
		{
			return new HPCPackInterfaceInfo(getItemObject("InterfaceInfo"));
		}

		public void setInterfaceInfo(HPCPackInterfaceInfo value)
		{
			setItemObject("InterfaceInfo", value);
		}
	}
}
