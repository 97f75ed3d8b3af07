/*
 * Holds the fields of a job submission as keys in one JSON object, each exposed as a get/set pair
 * over the inherited BasicJsonObject item methods. Scalars read with a fixed default, such as
 * "EmbeddedSolver" for Type, 0 for the core and GPU counts, and false for the flags. Optional
 * values (HoldUntil, RunTimeLimit, EstimatedMemory, Deployment) go through SimpleOptional, and an
 * empty optional removes the key. List and map getters build fresh collections from the stored
 * arrays and objects. Their setters replace the stored item wholesale, so a change to a returned
 * collection must be written back with the setter.
 */
using System;
using System.Collections.Generic;

using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    public class DataJobSubmitInfoCore : InterProcess.Types.BasicJsonObject
	{
		public DataJobSubmitInfoCore() { }

		public DataJobSubmitInfoCore(DataJobSubmitInfoCore o) : base(o) { }

		public DataJobSubmitInfoCore(JsonObject o) : base(o) { }

		public DataJobSubmitInfoCore(BasicJsonObject o) : base(o) { }

		/*********************************************************
         * delcare methods
         *********************************************************/

		#region Type
		public string getType()
		{
			// A record with no Type key reads as "EmbeddedSolver" rather than as an empty string.
			return getItemString("Type", "EmbeddedSolver");
		}

		public void setType(string value)
		{
			setItemString("Type", value);
		}
		#endregion

		#region OriginalModel
		public DrataTec.HPCConnector.DataModelInfo getOriginalModel()
		{
			// Wraps the nested OriginalModel object in a new DataModelInfo on every call, with no
			// presence check.
			return new DrataTec.HPCConnector.DataModelInfo(getItemObject("OriginalModel"));
		}

		public void setOriginalModel(DrataTec.HPCConnector.DataModelInfo value)
		{
			setItemObject("OriginalModel", value);
		}
		#endregion

		#region SolveApplication
		public string getSolveApplication()
		{
			return getItemString("SolveApplication", "");
		}

		public void setSolveApplication(string value)
		{
			setItemString("SolveApplication", value);
		}
		#endregion

		#region ProjectId
		public string getProjectId()
		{
			return getItemString("ProjectId", "");
		}

		public void setProjectId(string value)
		{
			setItemString("ProjectId", value);
		}
		#endregion

		#region AdditionalSubmitOptions
		public string getAdditionalSubmitOptions()
		{
			return getItemString("AdditionalSubmitOptions", "");
		}

		public void setAdditionalSubmitOptions(string value)
		{
			setItemString("AdditionalSubmitOptions", value);
		}
		#endregion

		#region ParentJobId
		public string getParentJobId()
		{
			return getItemString("ParentJobId", "");
		}

		public void setParentJobId(string value)
		{
			setItemString("ParentJobId", value);
		}
		#endregion

		#region ProfileId
		public string getProfileId()
		{
			return getItemString("ProfileId", "");
		}

		public void setProfileId(string value)
		{
			setItemString("ProfileId", value);
		}
		#endregion

		#region SubQueueId
		public string getSubQueueId()
		{
			return getItemString("SubQueueId", "");
		}

		public void setSubQueueId(string value)
		{
			setItemString("SubQueueId", value);
		}
		#endregion

		#region PlatformId
		public string getPlatformId()
		{
			return getItemString("PlatformId", "");
		}

		public void setPlatformId(string value)
		{
			setItemString("PlatformId", value);
		}
		#endregion

		#region PriorityId
		public string getPriorityId()
		{
			return getItemString("PriorityId", "");
		}

		public void setPriorityId(string value)
		{
			setItemString("PriorityId", value);
		}
		#endregion

		#region SelectedNodeIds
		public System.Collections.Generic.List<string> getSelectedNodeIds()
		{
			// Accepts either an array of ids or a lone string. A stored "node1" reads as a
			// one-element list, and any other type or a missing key reads as empty.
			if (isItemArray("SelectedNodeIds")) {
				var aList = getItemArray("SelectedNodeIds");
				System.Collections.Generic.List<string> convList = new System.Collections.Generic.List<string>();
				for (var n = 0; n < aList.size(); n++) {
					convList.Add(aList.getItemString(n, ""));
				}
				return convList;
			}
			else if (isItemString("SelectedNodeIds")) {
				return new System.Collections.Generic.List<string> { getItemString("SelectedNodeIds", "") };
			}

			return new System.Collections.Generic.List<string>();
		}

		public void setSelectedNodeIds(System.Collections.Generic.List<string> value)
		{
			var aList = new InterProcess.Types.BasicJsonArray();
			for (int n = 0; n < value.Count; n++) {
				// The placeholder append grows the array so setItemString can write at index n.
				// The stored array therefore matches value in order and length.
				aList.appendItem(new InterProcess.Types.BasicJsonValue());
				aList.setItemString(n, value[n]);
			}
			setItemArray("SelectedNodeIds", (aList));
		}
		#endregion

		#region SelectedGPUIds
		public System.Collections.Generic.List<string> getSelectedGPUIds()
		{
			// Follows the same array-or-string rule as SelectedNodeIds.
			if (isItemArray("SelectedGPUIds")) {
				var aList = getItemArray("SelectedGPUIds");
				System.Collections.Generic.List<string> convList = new System.Collections.Generic.List<string>();
				for (var n = 0; n < aList.size(); n++) {
					convList.Add(aList.getItemString(n, ""));
				}
				return convList;
			}
			else if (isItemString("SelectedGPUIds")) {
				return new System.Collections.Generic.List<string> { getItemString("SelectedGPUIds", "") };
			}

			return new System.Collections.Generic.List<string>();
		}

		public void setSelectedGPUIds(System.Collections.Generic.List<string> value)
		{
			var aList = new InterProcess.Types.BasicJsonArray();
			for (int n = 0; n < value.Count; n++) {
				aList.appendItem(new InterProcess.Types.BasicJsonValue());
				aList.setItemString(n, value[n]);
			}
			setItemArray("SelectedGPUIds", (aList));
		}
		#endregion

		#region HoldUntil
		public InterProcess.Types.SimpleOptional<DateTime> getHoldUntil()
		{
			// The value is present only when stored as a string. DateTime.Parse throws
			// FormatException on text it can't read.
			if (isItemString("HoldUntil")) {
				// RoundtripKind keeps the kind given by the text, so the trailing Z written by
				// setHoldUntil reads back as a UTC DateTime. The invariant culture keeps parsing
				// independent of the machine's locale.
				return new SimpleOptional<DateTime>(DateTime.Parse(getItemString("HoldUntil", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind));
			}

			return new SimpleOptional<DateTime>();
		}

		public void setHoldUntil(InterProcess.Types.SimpleOptional<DateTime> value)
		{
			if (value) {
				// The value is converted to UTC before formatting, so a Local or Unspecified
				// DateTime is shifted by the machine's offset. The format keeps only milliseconds,
				// so finer ticks are lost on a round trip.
				setItemString("HoldUntil", value.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
			}
			else {
				removeItem("HoldUntil");
			}
		}
		#endregion

		#region EnvironmentVariables
		public System.Collections.Generic.Dictionary<string, string> getEnvironmentVariables()
		{
			// Only a nested object counts. Entries are copied key by key, and Dictionary.Add
			// throws if a key repeats.
			if (isItemObject("EnvironmentVariables")) {
				var aItemObject = getItemObject("EnvironmentVariables");
				System.Collections.Generic.Dictionary<string, string> convMap = new System.Collections.Generic.Dictionary<string, string>();
                foreach (var n in aItemObject.allItemKeys()) {
                    convMap.Add(n, aItemObject.getItemString(n, ""));
				}
				return convMap;
			}

			return new System.Collections.Generic.Dictionary<string, string>();
		}

		public void setEnvironmentVariables(System.Collections.Generic.Dictionary<string, string> value)
		{
			// The whole EnvironmentVariables object is rebuilt, so omitted keys disappear from the
			// record.
			var aItemObject = new InterProcess.Types.BasicJsonObject();
			foreach (var n in value) {
				aItemObject.setItemString(n.Key, n.Value);
			}
			setItemObject("EnvironmentVariables", (aItemObject));
		}
		#endregion

		#region Licenses
		public System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo> getLicenses()
		{
			// An array of license objects becomes one DataLicenseInfo per element. A single object
			// stored directly under Licenses becomes a one-entry list.
			if (isItemArray("Licenses")) {
				var aList = getItemArray("Licenses");
				System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo> convList = new System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo>();
				for (var n = 0; n < aList.size(); n++) {
					convList.Add(new DrataTec.HPCConnector.DataLicenseInfo(aList.getItemObject(n)));
				}
				return convList;
			}
			else if (isItemObject("Licenses")) {
				return new System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo> { new DrataTec.HPCConnector.DataLicenseInfo(getItemObject("Licenses")) };
			}

			return new System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo>();
		}

		public void setLicenses(System.Collections.Generic.List<DrataTec.HPCConnector.DataLicenseInfo> value)
		{
			var aList = new InterProcess.Types.BasicJsonArray();
			for (int n = 0; n < value.Count; n++) {
				aList.appendItem(new InterProcess.Types.BasicJsonValue());
				// Each license is set as an object at index n after a placeholder has been
				// appended there. The setter always writes an array, even for one license.
				aList.setItemObject(n, value[n]);
			}
			setItemArray("Licenses", (aList));
		}
		#endregion

		#region RunTimeLimit
		public InterProcess.Types.SimpleOptional<long> getRunTimeLimit()
		{
			// A value counts as present only when isItemInt64 accepts it. Otherwise the optional
			// is empty and the 0 passed to getItemInt64 is never used.
			if (isItemInt64("RunTimeLimit")) {
				return new InterProcess.Types.SimpleOptional<long>(getItemInt64("RunTimeLimit", 0));
			}

			return new InterProcess.Types.SimpleOptional<long>();
		}

		public void setRunTimeLimit(InterProcess.Types.SimpleOptional<long> value)
		{
			// An empty optional removes RunTimeLimit rather than storing 0, which keeps an absent
			// limit distinct from a zero one.
			if (value) {
				setItemInt64("RunTimeLimit", value.Value);
			}
			else {
				removeItem("RunTimeLimit");
			}
		}
		#endregion

		#region JobUnitType
		public DrataTec.HPCConnector.JobUnitType getJobUnitType()
		{
			// The stored text is mapped by JobUnitType_Helper, with Core passed as the fallback
			// value.
			return DrataTec.HPCConnector.JobUnitType_Helper.fromString(getItemString("JobUnitType", ""), DrataTec.HPCConnector.JobUnitType.Core);
		}

		public void setJobUnitType(DrataTec.HPCConnector.JobUnitType value)
		{
			// Stores the enum as the helper's text form rather than as a number.
			setItemString("JobUnitType", JobUnitType_Helper.toString(value));
		}
		#endregion

		#region MinNumberOfCores
		public int getMinNumberOfCores()
		{
			// The minimum and maximum counts are stored under separate keys and default to 0.
			// Nothing here checks that the minimum is not above the maximum.
			return getItemInt32("MinNumberOfCores", 0);
		}

		public void setMinNumberOfCores(int value)
		{
			setItemInt32("MinNumberOfCores", value);
		}
		#endregion

		#region MaxNumberOfCores
		public int getMaxNumberOfCores()
		{
			return getItemInt32("MaxNumberOfCores", 0);
		}

		public void setMaxNumberOfCores(int value)
		{
			setItemInt32("MaxNumberOfCores", value);
		}
		#endregion

		#region MinNumberOfGPUs
		public int getMinNumberOfGPUs()
		{
			// GPU counts follow the same rules as the core counts: separate keys, 0 when absent,
			// and no ordering check.
			return getItemInt32("MinNumberOfGPUs", 0);
		}

		public void setMinNumberOfGPUs(int value)
		{
			setItemInt32("MinNumberOfGPUs", value);
		}
		#endregion

		#region MaxNumberOfGPUs
		public int getMaxNumberOfGPUs()
		{
			return getItemInt32("MaxNumberOfGPUs", 0);
		}

		public void setMaxNumberOfGPUs(int value)
		{
			setItemInt32("MaxNumberOfGPUs", value);
		}
		#endregion

		#region EstimatedMemory
		public InterProcess.Types.SimpleOptional<ulong> getEstimatedMemory()
		{
			// EstimatedMemory is optional and unsigned, so a value that isItemUInt64 rejects reads
			// as absent.
			if (isItemUInt64("EstimatedMemory")) {
				return new InterProcess.Types.SimpleOptional<ulong>(getItemUInt64("EstimatedMemory", 0));
			}

			return new InterProcess.Types.SimpleOptional<ulong>();
		}

		public void setEstimatedMemory(InterProcess.Types.SimpleOptional<ulong> value)
		{
			if (value) {
				setItemUInt64("EstimatedMemory", value.Value);
			}
			else {
				removeItem("EstimatedMemory");
			}
		}
		#endregion

		#region Deployment
		public InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo> getDeployment()
		{
			// This is the same Deployment key that DataJobSubmitInfoBase reads through its hiding
			// accessors.
			if (isItemObject("Deployment")) {
				return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo>(new DrataTec.HPCConnector.DataDeploymentInfo(getItemObject("Deployment"))));
			}

			return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo>());
		}

		public void setDeployment(InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo> value)
		{
			if (value) {
				setItemObject("Deployment", value.Value);
			}
			else {
				removeItem("Deployment");
			}
		}
		#endregion

		#region SingleNode
		public bool getSingleNode()
		{
			// SingleNode and Exclusive default to false when missing.
			return getItemBool("SingleNode", false);
		}

		public void setSingleNode(bool value)
		{
			setItemBool("SingleNode", value);
		}
		#endregion

		#region Exclusive
		public bool getExclusive()
		{
			return getItemBool("Exclusive", false);
		}

		public void setExclusive(bool value)
		{
			setItemBool("Exclusive", value);
		}
		#endregion

		#region SixSigmaMetaData
		public byte[] getSixSigmaMetaData()
		{
			// The payload is kept as a Base64 string. Text that isn't valid Base64 makes
			// FromBase64String throw FormatException.
			return System.Convert.FromBase64String(getItemString("SixSigmaMetaData", ""));
		}

		public void setSixSigmaMetaData(byte[] value)
		{
			// Convert.ToBase64String throws ArgumentNullException for a null array.
			setItemString("SixSigmaMetaData", Convert.ToBase64String(value));
		}
		#endregion

		#region AdditionalResources
		public string getAdditionalResources()
		{
			// AdditionalResources is free text with an empty default.
			return getItemString("AdditionalResources", "");
		}

		public void setAdditionalResources(string value)
		{
			setItemString("AdditionalResources", value);
		}
		#endregion

		#region Testing
		public bool getTesting()
		{
			// Testing defaults to false when absent.
			return getItemBool("Testing", false);
		}

		public void setTesting(bool value)
		{
			setItemBool("Testing", value);
		}
		#endregion
	}
}
