/*
 * Wraps a DataJobInfo together with extra job fields: an optional user request state, a requeue
 * counter, a command line and a work directory. The optional state is encoded by whether the
 * UserState key is present. A SimpleOptional that holds a value writes the key, and an empty one
 * removes it.
 */
using System;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackJobInfo : BasicJsonObject
	{
		public HPCPackJobInfo() : base()
		{
		}

		public HPCPackJobInfo(HPCPackJobInfo o) : base(o)
		{
		}

		public HPCPackJobInfo(JsonObject o) : base(o)
		{
		}

		public HPCPackJobInfo(BasicJsonObject o) : base(o)
		{
		}

		public DataJobInfo getJobInfo()
		{
			return new DataJobInfo(getItemObject("JobInfo"));
		}

		public void setJobInfo(DataJobInfo value)
		{
			setItemObject("JobInfo", value);
		}

		public SimpleOptional<JobUserRequestState> getUserState()
		{
			// Returns an empty optional only when UserState is not a string. A string that matches
			// no state name still yields a present optional holding JobUserRequestState.None.
			if(isItemString("UserState"))
			{
				return new SimpleOptional<JobUserRequestState>(JobUserRequestState_Helper.fromString(getItemString("UserState", ""), JobUserRequestState.None));
			}
			return new SimpleOptional<JobUserRequestState>();
		}

		public void setUserState(SimpleOptional<JobUserRequestState> value)
		{
			// The optional converts to bool, true when it holds a value. Removing the key is what
			// lets getUserState report empty again.
			if(value)
			{
				setItemString("UserState", JobUserRequestState_Helper.toString(value.Value));
			}
			else
			{
				removeItem("UserState");
			}
		}

		public UInt64 getRequeueCount()
		{
			// Unsigned, with a fallback of 0 when no count is stored.
			return getItemUInt64("RequeueCount", 0);
		}

		public void setRequeueCount(UInt64 value)
		{
			setItemUInt64("RequeueCount", value);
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
	}
}
