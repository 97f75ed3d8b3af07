/*
 * Describes one queue as a JSON object. It holds connection strings (UserName, HostName,
 * ClusterName), enum settings stored as text, an optional ClusterInfo, and lists of projects,
 * priorities, profiles, sub-queues, native versions and solve applications. Enum accessors go
 * through their _Helper classes, each with its own fallback. List getters accept either an array
 * or a single stored value and build new lists, while list setters replace the stored array with
 * one rebuilt from the given list. The DefaultProfileId and DefaultSubQueueId strings sit beside
 * the Profiles and SubQueues lists, and nothing here checks that a default names an entry that
 * exists.
 */
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    public class DataQueueInfo: InterProcess.Types.BasicJsonObject
    {
        public DataQueueInfo() { }

        public DataQueueInfo(DataQueueInfo o) : base(o) { }

        public DataQueueInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }

        public DataQueueInfo(InterProcess.Types.BasicJsonObject o) : base(o) { }

        /*********************************************************
         * delcare methods
         *********************************************************/

        #region Type

        public DrataTec.HPCConnector.HPCConnectorType getType()
        {
            // The text is mapped by HPCConnectorType_Helper, with Unknown passed as the fallback.
            return DrataTec.HPCConnector.HPCConnectorType_Helper.fromString(getItemString("Type", ""), DrataTec.HPCConnector.HPCConnectorType.Unknown);
        }

        public void setType(DrataTec.HPCConnector.HPCConnectorType value)
        {
            // Stores the helper's text form of the enum, not its number.
            setItemString("Type", DrataTec.HPCConnector.HPCConnectorType_Helper.toString(value));
        }
        #endregion

        #region UserName
        public string getUserName()
        {
            // Connection strings read as empty when absent.
            return getItemString("UserName", "");
        }

        public void setUserName(string value)
        {
            setItemString("UserName", value);
        }
        #endregion

        #region HostName
        public string getHostName()
        {
            return getItemString("HostName", "");
        }

        public void setHostName(string value)
        {
            setItemString("HostName", value);
        }
        #endregion

        #region ClusterName
        public string getClusterName()
        {
            return getItemString("ClusterName", "");
        }

        public void setClusterName(string value)
        {
            setItemString("ClusterName", value);
        }
        #endregion

        #region ClusterInfo
        public InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataClusterInfo> getClusterInfo()
        {
            // ClusterInfo counts as present only when stored as an object; any other type reads as
            // an empty optional.
            if (isItemObject("ClusterInfo")) {
                return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataClusterInfo>(new DrataTec.HPCConnector.DataClusterInfo(getItemObject("ClusterInfo"))));
            }

            return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataClusterInfo>());
        }

        public void setClusterInfo(InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataClusterInfo> value)
        {
            // Clearing the optional removes ClusterInfo, so a later read returns empty again.
            if (value) {
                setItemObject("ClusterInfo", value.Value);
            }
            else {
                removeItem("ClusterInfo");
            }
        }
        #endregion

        #region RemoteAccessLevels
        public DrataTec.HPCConnector.RemoteAccessLevel getRemoteAccessLevels()
        {
            // A missing or unrecognised value reads as UserJobCreateReadWrite, the fallback passed
            // to the helper.
            return DrataTec.HPCConnector.RemoteAccessLevel_Helper.fromString(getItemString("RemoteAccessLevels", ""), DrataTec.HPCConnector.RemoteAccessLevel.UserJobCreateReadWrite);
        }

        public void setRemoteAccessLevels(DrataTec.HPCConnector.RemoteAccessLevel value)
        {
            // Stores the helper's text for the single value passed in.
            setItemString("RemoteAccessLevels", RemoteAccessLevel_Helper.toString(value));
        }
        #endregion

        #region SolverExchangeAccessRights
        public DrataTec.HPCConnector.SolverExchangeAccessRights getSolverExchangeAccessRights()
        {
            // Unlike the access level, a missing or unrecognised SolverExchangeAccessRights falls
            // back to None.
            return DrataTec.HPCConnector.SolverExchangeAccessRights_Helper.fromString(getItemString("SolverExchangeAccessRights", ""), DrataTec.HPCConnector.SolverExchangeAccessRights.None);
        }

        public void setSolverExchangeAccessRights(DrataTec.HPCConnector.SolverExchangeAccessRights value)
        {
            setItemString("SolverExchangeAccessRights", SolverExchangeAccessRights_Helper.toString(value));
        }
        #endregion

        #region NativeVersion
        public System.Collections.Generic.List<string> getNativeVersion()
        {
            // An array yields each element as a string. A single string stored under NativeVersion
            // yields a one-element list.
            if (isItemArray("NativeVersion")) {
                var aList = getItemArray("NativeVersion");
                System.Collections.Generic.List<string> convList = new System.Collections.Generic.List<string>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(aList.getItemString(n, ""));
                }
                return convList;
            }
            else if (isItemString("NativeVersion")) {
                return new System.Collections.Generic.List<string> { getItemString("NativeVersion", "") };
            }

            return new System.Collections.Generic.List<string>();
        }

        public void setNativeVersion(System.Collections.Generic.List<string> value)
        {
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                // A placeholder is appended, then overwritten at index n, so the stored array
                // mirrors value entry for entry.
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                aList.setItemString(n, value[n]);
            }
            setItemArray("NativeVersion", (aList));
        }
        #endregion

        #region Projects
        public System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo> getProjects()
        {
            // An array yields one DataProjectInfo per element, each wrapping getItemObject(n). A
            // lone object yields a one-element list.
            if (isItemArray("Projects")) {
                var aList = getItemArray("Projects");
                System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo> convList = new System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(new DrataTec.HPCConnector.DataProjectInfo(aList.getItemObject(n)));
                }
                return convList;
            }
            else if (isItemObject("Projects")) {
                return new System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo> { new DrataTec.HPCConnector.DataProjectInfo(getItemObject("Projects")) };
            }

            return new System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo>();
        }

        public void setProjects(System.Collections.Generic.List<DrataTec.HPCConnector.DataProjectInfo> value)
        {
            // Replaces the entire Projects array, so adding one project means reading the list,
            // appending, and writing it all back.
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                aList.setItemObject(n, value[n]);
            }
            setItemArray("Projects", (aList));
        }
        #endregion

        #region Priorities
        public System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo> getPriorities()
        {
            // Priorities follow the same array-or-single-object rule as Projects.
            if (isItemArray("Priorities")) {
                var aList = getItemArray("Priorities");
                System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo> convList = new System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(new DrataTec.HPCConnector.DataPriorityInfo(aList.getItemObject(n)));
                }
                return convList;
            }
            else if (isItemObject("Priorities")) {
                return new System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo> { new DrataTec.HPCConnector.DataPriorityInfo(getItemObject("Priorities")) };
            }

            return new System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo>();
        }

        public void setPriorities(System.Collections.Generic.List<DrataTec.HPCConnector.DataPriorityInfo> value)
        {
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                // Each priority is written as an object at index n after the placeholder append.
                aList.setItemObject(n, value[n]);
            }
            setItemArray("Priorities", (aList));
        }
        #endregion

        #region DefaultProfileId
        public string getDefaultProfileId()
        {
            // Nothing ties this id to an entry in Profiles.
            return getItemString("DefaultProfileId", "");
        }

        public void setDefaultProfileId(string value)
        {
            setItemString("DefaultProfileId", value);
        }
        #endregion

        #region Profiles
        public System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo> getProfiles()
        {
            // Profiles accept either an array or one object, like Projects.
            if (isItemArray("Profiles")) {
                var aList = getItemArray("Profiles");
                System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo> convList = new System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(new DrataTec.HPCConnector.DataProfileInfo(aList.getItemObject(n)));
                }
                return convList;
            }
            else if (isItemObject("Profiles")) {
                return new System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo> { new DrataTec.HPCConnector.DataProfileInfo(getItemObject("Profiles")) };
            }

            return new System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo>();
        }

        public void setProfiles(System.Collections.Generic.List<DrataTec.HPCConnector.DataProfileInfo> value)
        {
            // The setter always writes an array, even for a single profile.
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                aList.setItemObject(n, value[n]);
            }
            setItemArray("Profiles", (aList));
        }
        #endregion

        #region DefaultSubQueueId
        public string getDefaultSubQueueId()
        {
            // Like DefaultProfileId, this id isn't checked against SubQueues.
            return getItemString("DefaultSubQueueId", "");
        }

        public void setDefaultSubQueueId(string value)
        {
            setItemString("DefaultSubQueueId", value);
        }
        #endregion

        #region SubQueues
        public System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo> getSubQueues()
        {
            // Sub-queues accept either an array or one object.
            if (isItemArray("SubQueues")) {
                var aList = getItemArray("SubQueues");
                System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo> convList = new System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(new DrataTec.HPCConnector.DataSubQueueInfo(aList.getItemObject(n)));
                }
                return convList;
            }
            else if (isItemObject("SubQueues")) {
                return new System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo> { new DrataTec.HPCConnector.DataSubQueueInfo(getItemObject("SubQueues")) };
            }

            return new System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo>();
        }

        public void setSubQueues(System.Collections.Generic.List<DrataTec.HPCConnector.DataSubQueueInfo> value)
        {
            // Rebuilds the whole SubQueues array from value; a null list throws at value.Count.
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                aList.setItemObject(n, value[n]);
            }
            setItemArray("SubQueues", (aList));
        }
        #endregion

        #region Features
        public DrataTec.HPCConnector.DataFeatureInfo getFeatures()
        {
            // Features is not optional: a new DataFeatureInfo wraps the nested object on every
            // call, with no presence check.
            return new DrataTec.HPCConnector.DataFeatureInfo(getItemObject("Features"));
        }

        public void setFeatures(DrataTec.HPCConnector.DataFeatureInfo value)
        {
            setItemObject("Features", value);
        }
        #endregion

        #region SolveApplications
        public System.Collections.Generic.List<string> getSolveApplications()
        {
            // These names sit beside the single SolveApplication string of DataJobSubmitInfoCore.
            // Nothing here checks a job's choice against this list, which accepts an array or a
            // single string.
            if (isItemArray("SolveApplications")) {
                var aList = getItemArray("SolveApplications");
                System.Collections.Generic.List<string> convList = new System.Collections.Generic.List<string>();
                for (var n = 0; n < aList.size(); n++) {
                    convList.Add(aList.getItemString(n, ""));
                }
                return convList;
            }
            else if (isItemString("SolveApplications")) {
                return new System.Collections.Generic.List<string> { getItemString("SolveApplications", "") };
            }

            return new System.Collections.Generic.List<string>();
        }

        public void setSolveApplications(System.Collections.Generic.List<string> value)
        {
            var aList = new InterProcess.Types.BasicJsonArray();
            for (int n = 0; n < value.Count; n++) {
                aList.appendItem(new InterProcess.Types.BasicJsonValue());
                aList.setItemString(n, value[n]);
            }
            setItemArray("SolveApplications", (aList));
        }
        #endregion

        #region Options
        public DrataTec.HPCConnector.DataQueueInfoOptions getOptions()
        {
            // Options are wrapped in a new DataQueueInfoOptions on each call, with no presence
            // check.
            return new DrataTec.HPCConnector.DataQueueInfoOptions(getItemObject("Options"));
        }

        public void setOptions(DrataTec.HPCConnector.DataQueueInfoOptions value)
        {
            setItemObject("Options", value);
        }
        #endregion

        #region Licenses
        /// <summary>
        /// A job record's Licenses key holds a list of DataLicenseInfo, but this Licenses key holds
        /// a single DataLicenseOptions object.
        /// </summary>
        public DrataTec.HPCConnector.DataLicenseOptions getLicenses()
        {
            return new DrataTec.HPCConnector.DataLicenseOptions(getItemObject("Licenses"));
        }

        public void setLicenses(DrataTec.HPCConnector.DataLicenseOptions value)
        {
            setItemObject("Licenses", value);
        }
        #endregion
    }
}
