/*
 * Holds job-side options: nine names of job custom properties, a Linux filter block, license
 * scheduling options and a node-selection flag. Each label getter returns a fixed built-in name
 * when the key yields no value, so a configuration needs entries only for the labels it renames.
 * The nested blocks are returned wrapped in new FilterOptions or HPCPackDataLicenseOptions
 * instances, and the setters store them as given.
 */
using System.Text.Json.Nodes;
using DrataTec.HPCPackLinuxFilter;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackOptions : BasicJsonObject
	{
		public HPCPackOptions() : base()
		{
		}

		public HPCPackOptions(HPCPackOptions o) : base(o)
		{
		}

		public HPCPackOptions(JsonObject o) : base(o)
		{
		}

		public HPCPackOptions(BasicJsonObject o) : base(o)
		{
		}

		public string getJobCustomPropertyLabelPlatform()
		{
			// The second argument is the built-in property name that is used when no label is
			// stored.
			return getItemString("JobCustomPropertyLabelPlatform", "FF_6SIGMAPLATFORM");
		}

		public void setJobCustomPropertyLabelPlatform(string value)
		{
			setItemString("JobCustomPropertyLabelPlatform", value);
		}

		public string getJobCustomPropertyLabelRemoved()
		{
			return getItemString("JobCustomPropertyLabelRemoved", "FF_6SIGMAREMOVED");
		}

		public void setJobCustomPropertyLabelRemoved(string value)
		{
			setItemString("JobCustomPropertyLabelRemoved", value);
		}

		public string getJobCustomPropertyLabelState()
		{
			return getItemString("JobCustomPropertyLabelState", "FF_6SIGMASTATE");
		}

		public void setJobCustomPropertyLabelState(string value)
		{
			setItemString("JobCustomPropertyLabelState", value);
		}

		public string getJobCustomPropertyLabelLock()
		{
			// This label and the four that follow share the lock prefix in both their keys and
			// their defaults, and differ only by suffix.
			return getItemString("JobCustomPropertyLabelLock", "FF_6SIGMALOCK");
		}

		public void setJobCustomPropertyLabelLock(string value)
		{
			setItemString("JobCustomPropertyLabelLock", value);
		}

		public string getJobCustomPropertyLabelLockPID()
		{
			return getItemString("JobCustomPropertyLabelLockPID", "FF_6SIGMALOCK_PID");
		}

		public void setJobCustomPropertyLabelLockPID(string value)
		{
			setItemString("JobCustomPropertyLabelLockPID", value);
		}

		public string getJobCustomPropertyLabelLockApplicationName()
		{
			return getItemString("JobCustomPropertyLabelLockApplicationName", "FF_6SIGMALOCK_APPNAME");
		}

		public void setJobCustomPropertyLabelLockApplicationName(string value)
		{
			setItemString("JobCustomPropertyLabelLockApplicationName", value);
		}

		public string getJobCustomPropertyLabelLockHostName()
		{
			return getItemString("JobCustomPropertyLabelLockHostName", "FF_6SIGMALOCK_HOSTNAME");
		}

		public void setJobCustomPropertyLabelLockHostName(string value)
		{
			setItemString("JobCustomPropertyLabelLockHostName", value);
		}

		public string getJobCustomPropertyLabelLockUserName()
		{
			return getItemString("JobCustomPropertyLabelLockUserName", "FF_6SIGMALOCK_USERNAME");
		}

		public void setJobCustomPropertyLabelLockUserName(string value)
		{
			setItemString("JobCustomPropertyLabelLockUserName", value);
		}

		public string getJobCustomPropertyLabelMetaDataFile()
		{
			// The default does not follow the key name: the MetaDataFile label falls back to a
			// name ending in INPUTFILEID.
			return getItemString("JobCustomPropertyLabelMetaDataFile", "FF_6SIGMAINPUTFILEID");
		}

		public void setJobCustomPropertyLabelMetaDataFile(string value)
		{
			setItemString("JobCustomPropertyLabelMetaDataFile", value);
		}

		public FilterOptions getLinuxFilter()
		{
			// Builds a new FilterOptions over the stored LinuxFilter object on every call.
			return new FilterOptions(getItemObject("LinuxFilter"));
		}

		public void setLinuxFilter(FilterOptions value)
		{
			setItemObject("LinuxFilter", value);
		}

		public HPCPackDataLicenseOptions getLicenseScheduling()
		{
			// Builds a new HPCPackDataLicenseOptions over the stored LicenseScheduling object on
			// every call.
			return new HPCPackDataLicenseOptions(getItemObject("LicenseScheduling"));
		}

		public void setLicenseScheduling(HPCPackDataLicenseOptions value)
		{
			setItemObject("LicenseScheduling", value);
		}

		public bool getAllowNodeSelection()
		{
			// Falls back to true, like HPCPackConnectorOptions.getAllowNodeSelection. The two
			// flags live in separate objects and are read independently.
			return getItemBool("AllowNodeSelection", true);
		}

		public void setAllowNodeSelection(bool value)
		{
			setItemBool("AllowNodeSelection", value);
		}
	}
}
