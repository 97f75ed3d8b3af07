using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using InterProcess;
using Utilities;
using InterProcess.Types;

namespace DrataTec
{
    namespace HPCConnector
    {
        //----------------------------------------------------------------------

        public class JobUnitType_Helper
        {
            /// <summary>
            /// Returns the member's exact name. Any value that is not one of the three listed
            /// members, such as an arbitrary integer cast to the enum, yields the empty string,
            /// which fromString does not recognize.
            /// </summary>
            public static string toString(JobUnitType value)
            {
                switch (value)
                {
                    case JobUnitType.Unknown: return "Unknown";
                    case JobUnitType.Core: return "Core";
                    case JobUnitType.GPU: return "GPU";
                    default: return "";
                }
            }

            /// <summary>
            /// Matching is exact and case-sensitive: "GPU" gives GPU, while "gpu", " GPU" or null
            /// fall through to defaultValue. Every name produced by toString parses back to the
            /// same member.
            /// </summary>
            public static JobUnitType fromString(string str, JobUnitType defaultValue = JobUnitType.Unknown)
            {
                if (str == "Unknown") return JobUnitType.Unknown;
                if (str == "Core") return JobUnitType.Core;
                if (str == "GPU") return JobUnitType.GPU;
                return defaultValue;
            }
        }

        //----------------------------------------------------------------------

        public class JobUserRequestState_Helper
        {
            /// <summary>
            /// Names single members only. A value with several flags combined matches no case and
            /// gives the empty string, so combined values must go through toString instead.
            /// </summary>
            public static string flagToString(JobUserRequestState value)
            {
                switch (value)
                {
                    case JobUserRequestState.None: return "None";
                    case JobUserRequestState.StopRequested: return "StopRequested";
                    case JobUserRequestState.StopRequestedFailed: return "StopRequestedFailed";
                    case JobUserRequestState.ForceStopRequested: return "ForceStopRequested";
                    case JobUserRequestState.ForceStopRequestedFailed: return "ForceStopRequestedFailed";
                    case JobUserRequestState.RetrieveRequested: return "RetrieveRequested";
                    case JobUserRequestState.RemoveRequeted: return "RemoveRequeted";
                    default: return "";
                }
            }

            /// <summary>
            /// Parses one token of a comma list. An unmatched token, including one with surrounding
            /// spaces, returns defaultValue; fromString passes None here, so such a token adds no
            /// bits.
            /// </summary>
            public static JobUserRequestState flagFromString(string str, JobUserRequestState defaultValue = JobUserRequestState.None)
            {
                if (str == "None") return JobUserRequestState.None;
                if (str == "StopRequested") return JobUserRequestState.StopRequested;
                if (str == "StopRequestedFailed") return JobUserRequestState.StopRequestedFailed;
                if (str == "ForceStopRequested") return JobUserRequestState.ForceStopRequested;
                if (str == "ForceStopRequestedFailed") return JobUserRequestState.ForceStopRequestedFailed;
                if (str == "RetrieveRequested") return JobUserRequestState.RetrieveRequested;
                if (str == "RemoveRequeted") return JobUserRequestState.RemoveRequeted;
                return defaultValue;
            }

            /// <summary>
            /// Builds the comma list by testing each member with a mask check, so a member's name
            /// is added whenever all of its bits are set in value, and members whose bits overlap
            /// can both appear. Names are joined with "," and no spaces, which is the form
            /// fromString splits. For StopRequested | RetrieveRequested, the flag tests add
            /// "StopRequested" and then "RetrieveRequested", in the order the checks are written.
            /// </summary>
            public static string toString(JobUserRequestState value)
            {
                var strs = new List<string>();
                if ((value & JobUserRequestState.None) == 0)
                    strs.Add(flagToString(JobUserRequestState.None));
                if ((value & JobUserRequestState.StopRequested) == JobUserRequestState.StopRequested)
                    strs.Add(flagToString(JobUserRequestState.StopRequested));
                if ((value & JobUserRequestState.StopRequestedFailed) == JobUserRequestState.StopRequestedFailed)
                    strs.Add(flagToString(JobUserRequestState.StopRequestedFailed));
                if ((value & JobUserRequestState.ForceStopRequested) == JobUserRequestState.ForceStopRequested)
                    strs.Add(flagToString(JobUserRequestState.ForceStopRequested));
                if ((value & JobUserRequestState.ForceStopRequestedFailed) == JobUserRequestState.ForceStopRequestedFailed)
                    strs.Add(flagToString(JobUserRequestState.ForceStopRequestedFailed));
                if ((value & JobUserRequestState.RetrieveRequested) == JobUserRequestState.RetrieveRequested)
                    strs.Add(flagToString(JobUserRequestState.RetrieveRequested));
                if ((value & JobUserRequestState.RemoveRequeted) == JobUserRequestState.RemoveRequeted)
                    strs.Add(flagToString(JobUserRequestState.RemoveRequeted));
                return string.Join(",", strs);
            }

            /// <summary>
            /// Null or empty text is the only case that returns defaultValue. Any other text starts
            /// from None and ORs in each token's member, so text whose tokens all fail to match
            /// returns None rather than defaultValue. For example,
            /// "StopRequested,RetrieveRequested" gives StopRequested | RetrieveRequested, while
            /// "StopRequested, RetrieveRequested" drops the second flag because that token keeps
            /// its leading space.
            /// </summary>
            public static JobUserRequestState fromString(string str, JobUserRequestState defaultValue = JobUserRequestState.None)
            {
                if (string.IsNullOrEmpty(str))
                    return defaultValue;
                // Split keeps empty tokens, so "A,,B" yields an empty token that matches nothing
                // and contributes no bits.
                var strs = str.Split(new char[] { ',' });
                JobUserRequestState ret = JobUserRequestState.None;
                foreach (var s in strs)
                    ret |= flagFromString(s, JobUserRequestState.None);
                return ret;
            }
        }

        //----------------------------------------------------------------------

        public class MemoryEstimationMode_Helper
        {
            /// <summary>
            /// Exact member names only; any value outside the four listed members gives the empty
            /// string.
            /// </summary>
            public static string toString(MemoryEstimationMode value)
            {
                switch (value)
                {
                    case MemoryEstimationMode.Unknown: return "Unknown";
                    case MemoryEstimationMode.PerCore: return "PerCore";
                    case MemoryEstimationMode.PerJob: return "PerJob";
                    case MemoryEstimationMode.PerNode: return "PerNode";
                    default: return "";
                }
            }

            /// <summary>
            /// Case-sensitive exact match. Missing or unknown text, or null, returns defaultValue,
            /// which is Unknown unless the caller supplies another.
            /// </summary>
            public static MemoryEstimationMode fromString(string str, MemoryEstimationMode defaultValue = MemoryEstimationMode.Unknown)
            {
                if (str == "Unknown") return MemoryEstimationMode.Unknown;
                if (str == "PerCore") return MemoryEstimationMode.PerCore;
                if (str == "PerJob") return MemoryEstimationMode.PerJob;
                if (str == "PerNode") return MemoryEstimationMode.PerNode;
                return defaultValue;
            }
        }

        //----------------------------------------------------------------------

        public class LicenseServerType_Helper
        {
            /// <summary>
            /// Exact member names only; a value outside the three listed members gives the empty
            /// string.
            /// </summary>
            public static string toString(LicenseServerType value)
            {
                switch (value)
                {
                    case LicenseServerType.Unknown: return "Unknown";
                    case LicenseServerType.Cadence: return "Cadence";
                    case LicenseServerType.Legacy: return "Legacy";
                    default: return "";
                }
            }

            /// <summary>
            /// Case-sensitive exact match against the three names; anything else returns
            /// defaultValue.
            /// </summary>
            public static LicenseServerType fromString(string str, LicenseServerType defaultValue = LicenseServerType.Unknown)
            {
                if (str == "Unknown") return LicenseServerType.Unknown;
                if (str == "Cadence") return LicenseServerType.Cadence;
                if (str == "Legacy") return LicenseServerType.Legacy;
                return defaultValue;
            }
        }

        /// <summary>
        /// Handles the RemoteAccessLevel flag enum the same way as JobUserRequestState_Helper: one
        /// name per member in flagToString/flagFromString, and comma-joined lists for combined
        /// values in toString/fromString.
        /// </summary>
        public class RemoteAccessLevel_Helper
        {
            /// <summary>
            /// Only values equal to a listed member have a name, including the members whose names
            /// describe combinations. Any other combination returns the empty string.
            /// </summary>
            public static string flagToString(RemoteAccessLevel value)
            {
                switch (value)
                {
                    case RemoteAccessLevel.None: return "None";
                    case RemoteAccessLevel.UserJobRead: return "UserJobRead";
                    case RemoteAccessLevel.UserJobWrite: return "UserJobWrite";
                    case RemoteAccessLevel.UserJobReadWrite: return "UserJobReadWrite";
                    case RemoteAccessLevel.UserJobCreate: return "UserJobCreate";
                    case RemoteAccessLevel.UserJobCreateReadWrite: return "UserJobCreateReadWrite";
                    case RemoteAccessLevel.GroupJobRead: return "GroupJobRead";
                    case RemoteAccessLevel.GroupJobWrite: return "GroupJobWrite";
                    case RemoteAccessLevel.GroupJobReadWrite: return "GroupJobReadWrite";
                    case RemoteAccessLevel.GroupJobCreate: return "GroupJobCreate";
                    case RemoteAccessLevel.GroupJobCreateReadWrite: return "GroupJobCreateReadWrite";
                    case RemoteAccessLevel.OtherJobRead: return "OtherJobRead";
                    case RemoteAccessLevel.OtherJobWrite: return "OtherJobWrite";
                    case RemoteAccessLevel.OtherJobReadWrite: return "OtherJobReadWrite";
                    case RemoteAccessLevel.OtherJobCreate: return "OtherJobCreate";
                    case RemoteAccessLevel.OtherJobCreateReadWrite: return "OtherJobCreateReadWrite";
                    case RemoteAccessLevel.Manager: return "Manager";
                    case RemoteAccessLevel.Admin: return "Admin";
                    default: return "";
                }
            }

            /// <summary>
            /// Token parser used by fromString. Unknown tokens, including ones padded with spaces,
            /// return defaultValue, which fromString sets to None so they add no bits.
            /// </summary>
            public static RemoteAccessLevel flagFromString(string str, RemoteAccessLevel defaultValue = RemoteAccessLevel.None)
            {
                if (str == "None") return RemoteAccessLevel.None;
                if (str == "UserJobRead") return RemoteAccessLevel.UserJobRead;
                if (str == "UserJobWrite") return RemoteAccessLevel.UserJobWrite;
                if (str == "UserJobReadWrite") return RemoteAccessLevel.UserJobReadWrite;
                if (str == "UserJobCreate") return RemoteAccessLevel.UserJobCreate;
                if (str == "UserJobCreateReadWrite") return RemoteAccessLevel.UserJobCreateReadWrite;
                if (str == "GroupJobRead") return RemoteAccessLevel.GroupJobRead;
                if (str == "GroupJobWrite") return RemoteAccessLevel.GroupJobWrite;
                if (str == "GroupJobReadWrite") return RemoteAccessLevel.GroupJobReadWrite;
                if (str == "GroupJobCreate") return RemoteAccessLevel.GroupJobCreate;
                if (str == "GroupJobCreateReadWrite") return RemoteAccessLevel.GroupJobCreateReadWrite;
                if (str == "OtherJobRead") return RemoteAccessLevel.OtherJobRead;
                if (str == "OtherJobWrite") return RemoteAccessLevel.OtherJobWrite;
                if (str == "OtherJobReadWrite") return RemoteAccessLevel.OtherJobReadWrite;
                if (str == "OtherJobCreate") return RemoteAccessLevel.OtherJobCreate;
                if (str == "OtherJobCreateReadWrite") return RemoteAccessLevel.OtherJobCreateReadWrite;
                if (str == "Manager") return RemoteAccessLevel.Manager;
                if (str == "Admin") return RemoteAccessLevel.Admin;
                return defaultValue;
            }

            /// <summary>
            /// Each listed member is tested in turn and named when all of its bits are present. If
            /// a member such as UserJobReadWrite is built from other members' bits, the names of
            /// those parts are listed as well. fromString ORs all of them back, giving the same
            /// value.
            /// </summary>
            public static string toString(RemoteAccessLevel value)
            {
                var strs = new List<string>();
                if ((value & RemoteAccessLevel.None) == 0)
                    strs.Add(flagToString(RemoteAccessLevel.None));
                if ((value & RemoteAccessLevel.UserJobRead) == RemoteAccessLevel.UserJobRead)
                    strs.Add(flagToString(RemoteAccessLevel.UserJobRead));
                if ((value & RemoteAccessLevel.UserJobWrite) == RemoteAccessLevel.UserJobWrite)
                    strs.Add(flagToString(RemoteAccessLevel.UserJobWrite));
                if ((value & RemoteAccessLevel.UserJobReadWrite) == RemoteAccessLevel.UserJobReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.UserJobReadWrite));
                if ((value & RemoteAccessLevel.UserJobCreate) == RemoteAccessLevel.UserJobCreate)
                    strs.Add(flagToString(RemoteAccessLevel.UserJobCreate));
                if ((value & RemoteAccessLevel.UserJobCreateReadWrite) == RemoteAccessLevel.UserJobCreateReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.UserJobCreateReadWrite));
                if ((value & RemoteAccessLevel.GroupJobRead) == RemoteAccessLevel.GroupJobRead)
                    strs.Add(flagToString(RemoteAccessLevel.GroupJobRead));
                if ((value & RemoteAccessLevel.GroupJobWrite) == RemoteAccessLevel.GroupJobWrite)
                    strs.Add(flagToString(RemoteAccessLevel.GroupJobWrite));
                if ((value & RemoteAccessLevel.GroupJobReadWrite) == RemoteAccessLevel.GroupJobReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.GroupJobReadWrite));
                if ((value & RemoteAccessLevel.GroupJobCreate) == RemoteAccessLevel.GroupJobCreate)
                    strs.Add(flagToString(RemoteAccessLevel.GroupJobCreate));
                if ((value & RemoteAccessLevel.GroupJobCreateReadWrite) == RemoteAccessLevel.GroupJobCreateReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.GroupJobCreateReadWrite));
                if ((value & RemoteAccessLevel.OtherJobRead) == RemoteAccessLevel.OtherJobRead)
                    strs.Add(flagToString(RemoteAccessLevel.OtherJobRead));
                if ((value & RemoteAccessLevel.OtherJobWrite) == RemoteAccessLevel.OtherJobWrite)
                    strs.Add(flagToString(RemoteAccessLevel.OtherJobWrite));
                if ((value & RemoteAccessLevel.OtherJobReadWrite) == RemoteAccessLevel.OtherJobReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.OtherJobReadWrite));
                if ((value & RemoteAccessLevel.OtherJobCreate) == RemoteAccessLevel.OtherJobCreate)
                    strs.Add(flagToString(RemoteAccessLevel.OtherJobCreate));
                if ((value & RemoteAccessLevel.OtherJobCreateReadWrite) == RemoteAccessLevel.OtherJobCreateReadWrite)
                    strs.Add(flagToString(RemoteAccessLevel.OtherJobCreateReadWrite));
                if ((value & RemoteAccessLevel.Manager) == RemoteAccessLevel.Manager)
                    strs.Add(flagToString(RemoteAccessLevel.Manager));
                if ((value & RemoteAccessLevel.Admin) == RemoteAccessLevel.Admin)
                    strs.Add(flagToString(RemoteAccessLevel.Admin));
                return string.Join(",", strs);
            }

            /// <summary>
            /// Null or empty text returns defaultValue. Otherwise each comma token is OR-ed in,
            /// starting from None, so a list of only unknown tokens returns None rather than
            /// defaultValue.
            /// </summary>
            public static RemoteAccessLevel fromString(string str, RemoteAccessLevel defaultValue = RemoteAccessLevel.None)
            {
                if (string.IsNullOrEmpty(str))
                    return defaultValue;
                var strs = str.Split(new char[] { ',' });
                RemoteAccessLevel ret = RemoteAccessLevel.None;
                foreach (var s in strs)
                    ret |= flagFromString(s, RemoteAccessLevel.None);
                return ret;
            }
        }

        /// <summary>
        /// Converts single SolverExchangeAccessRights values by equality. A value that is not
        /// exactly one of the four listed members, including any combination, gives the empty
        /// string.
        /// </summary>
        public class SolverExchangeAccessRights_Helper
        {
            public static string toString(SolverExchangeAccessRights value)
            {
                switch (value)
                {
                    case SolverExchangeAccessRights.None: return "None";
                    case SolverExchangeAccessRights.Basic: return "Basic";
                    case SolverExchangeAccessRights.PythonModule: return "PythonModule";
                    case SolverExchangeAccessRights.UserDefinedDLL: return "UserDefinedDLL";
                    default: return "";
                }
            }

            /// <summary>
            /// Case-sensitive exact match. Unknown, null or padded text returns defaultValue.
            /// </summary>
            public static SolverExchangeAccessRights fromString(string str, SolverExchangeAccessRights defaultValue = SolverExchangeAccessRights.None)
            {
                if (str == "None") return SolverExchangeAccessRights.None;
                if (str == "Basic") return SolverExchangeAccessRights.Basic;
                if (str == "PythonModule") return SolverExchangeAccessRights.PythonModule;
                if (str == "UserDefinedDLL") return SolverExchangeAccessRights.UserDefinedDLL;
                return defaultValue;
            }
        }

        //----------------------------------------------------------------------

        /**
         * @brief Platform info for registerd DataProgram
         */
        public class DataProgramInfo : InterProcess.Types.BasicJsonObject
        {
            /// <summary>
            /// All four constructors forward to BasicJsonObject. The overloads let a record be
            /// built empty, from a parsed JsonObject, or from another BasicJsonObject of any kind.
            /// </summary>
            public DataProgramInfo()
                : base() { }
            public DataProgramInfo(DataProgramInfo o)
                :base(o) { }
            public DataProgramInfo(JsonObject o)
                : base(o) { }
            public DataProgramInfo(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// Builds a Platform with Unknown operating system and Unknown architecture. Each call
            /// returns a new instance.
            /// </summary>
            public static Platform defaultKey()
            {
                return new Platform(Utilities.OperatingSystem.Unknown, HardwareArchitecture.Unknown);
            }

            /// <summary>
            /// Turns each JSON key back into a Platform with Platform_Helper.fromString, in the
            /// order allItemKeys returns them. The item's type is not checked here.
            /// </summary>
            public List<Platform> allMapItemKeys()
            {
                var ret = new List<Platform>();
                foreach (var key_str in allItemKeys())
                {
                    ret.Add(Platform_Helper.fromString(key_str));
                }
                return ret;
            }
            /// <summary>
            /// Returns item text in the same key order as allMapItemKeys, so the two lists line up
            /// by index. The empty string is the fallback passed to getItemString.
            /// </summary>
            public List<string> allMapItems()
            {
                var ret = new List<string>();
                foreach (var key_str in allItemKeys())
                {
                    ret.Add(getItemString(key_str, ""));
                }
                return ret;
            }

            /// <summary>
            /// Tests presence under the Platform's text form using isItem, which, unlike
            /// getMapItem, does not require the item to be a string.
            /// </summary>
            public bool isMapItem(Platform key)
            {
                string key_str = Platform_Helper.toString(key);
                return isItem(key_str);
            }

            /// <summary>
            /// Returns an empty optional when the key is missing or its item is not a string, so
            /// callers can tell absence apart from an empty value.
            /// </summary>
            public SimpleOptional<string> getMapItem(Platform key)
            {
                var key_str = Platform_Helper.toString(key);
                if (isItemString(key_str))
                    return new SimpleOptional<string>(getItemString(key_str, ""));
                return new SimpleOptional<string>();
            }

            /// <summary>
            /// Stores the value under Platform_Helper.toString(key). Two Platforms with the same
            /// text therefore share one entry, and the later set wins.
            /// </summary>
            public void setMapItem(Platform key, string value)
            {
                var key_str = Platform_Helper.toString(key);
                setItemString(key_str, value);
            }

            /// <summary>
            /// Removes by the same text form used by setMapItem, so any Platform with equal text
            /// removes the entry.
            /// </summary>
            public void removeMapItem(Platform key)
            {
                var key_str = Platform_Helper.toString(key);
                removeItem(key_str);
            }

            /// <summary>
            /// Entries are applied in dictionary enumeration order. Platforms whose text forms
            /// coincide collapse into one item that holds the last value written.
            /// </summary>
            public static DataProgramInfo fromMap(Dictionary<Platform, string> value)
            {
                var ret = new DataProgramInfo();
                foreach (var entry in value)
                {
                    ret.setMapItem(entry.Key, entry.Value);
                }
                return ret;
            }

            /// <summary>
            /// JSON keys that parse to equal Platforms give one entry, and a key with no string
            /// item under the Platform's own text gives none.
            /// </summary>
            public Dictionary<Platform, string> toMap()
            {
                var ret = new Dictionary<Platform, string>();
                foreach (var key in allMapItemKeys())
                {
                    var item = getMapItem(key);
                    // The optional's truth test skips keys whose item is not a string. Assigning
                    // through the indexer rather than Add lets a repeated Platform overwrite the
                    // earlier entry instead of throwing.
                    if (item) ret[key] = item.Value;
                }
                return ret;
            }
        };

        /**
         * @brief File information with id, live id, name and URL
         */
        public class DataFile : InterProcess.Types.BasicJsonObject
        {
            /// <summary>
            /// Constructors forward to BasicJsonObject, so every field below is read from and
            /// written to the wrapped JSON object.
            /// </summary>
            public DataFile()
                : base() { }
            public DataFile(DataFile o)
                :base(o) { }
            public DataFile(JsonObject o)
                : base(o) { }
            public DataFile(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// The Id defaults to the empty string when it is not stored.
            /// </summary>
            public string getId()
            {
                return getItemString("Id", "");
            }
            public void setId(string value)
            {
                setItemString("Id", value);
            }
            /// <summary>
            /// Returns an empty optional when no string LiveId is stored, so an absent value is
            /// distinct from an empty string.
            /// </summary>
            public SimpleOptional<string> getLiveId()
            {
                if (isItemString("LiveId"))
                    return new SimpleOptional<string>(getItemString("LiveId", ""));
                return new SimpleOptional<string>();
            }
            /// <summary>
            /// An empty optional removes the item rather than storing "". A later getLiveId
            /// therefore reports absence, keeping the two states distinct.
            /// </summary>
            public void setLiveId(SimpleOptional<string> value)
            {
                if (value)
                    setItemString("LiveId", value.Value);
                else
                    removeItem("LiveId");
            }
            /// <summary>
            /// Falls back to the current Id when no Name is stored, so an unnamed file reads as its
            /// Id. With neither field set, the result is "".
            /// </summary>
            public string getName()
            {
                return getItemString("Name", getId());
            }
            public void setName(string value)
            {
                setItemString("Name", value);
            }
            /// <summary>
            /// Returns an empty optional unless a string URL item is present.
            /// </summary>
            public SimpleOptional<string> getURL()
            {
                if (isItemString("URL"))
                    return new SimpleOptional<string>(getItemString("URL", ""));
                return new SimpleOptional<string>();
            }
            /// <summary>
            /// An empty optional deletes URL, so the field disappears from the JSON instead of
            /// holding an empty string.
            /// </summary>
            public void setURL(SimpleOptional<string> value)
            {
                if (value)
                    setItemString("URL", value.Value);
                else
                    removeItem("URL");
            }

        };

        /**
         * @brief File information for registered local files
         */
        public class DataLocalFile : DataFile
        {
            /// <summary>
            /// Adds only LocalId on top of DataFile. Id, LiveId, Name and URL are read and written
            /// through the inherited accessors on the same JSON object.
            /// </summary>
            public DataLocalFile()
                : base() { }
            public DataLocalFile(DataLocalFile o)
                :base(o) { }
            public DataLocalFile(JsonObject o)
                : base(o) { }
            /// <summary>
            /// Lets a generic DataFile record be wrapped as a local file, so its fields and any
            /// LocalId item are reached through this type.
            /// </summary>
            public DataLocalFile(DataFile o)
                : base(o) { }
            public DataLocalFile(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// Returns an empty optional when no string LocalId is stored.
            /// </summary>
            public SimpleOptional<string> getLocalId()
            {
                if (isItemString("LocalId"))
                    return new SimpleOptional<string>(getItemString("LocalId", ""));
                return new SimpleOptional<string>();
            }
            /// <summary>
            /// An empty optional removes LocalId, mirroring setLiveId.
            /// </summary>
            public void setLocalId(SimpleOptional<string> value)
            {
                if (value)
                    setItemString("LocalId", value.Value);
                else
                    removeItem("LocalId");
            }
        };

        /**
         * @brief License scheduling options
         */
        public class DataLicenseSchedulingOptions : InterProcess.Types.BasicJsonObject
        {
            public DataLicenseSchedulingOptions()
                : base() { }
            public DataLicenseSchedulingOptions(DataLicenseSchedulingOptions o)
                :base(o) { }
            public DataLicenseSchedulingOptions(JsonObject o)
                : base(o) { }
            public DataLicenseSchedulingOptions(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// License scheduling reads as off unless the item is stored as true.
            /// </summary>
            public bool getUseLicenseScheduling()
            {
                return getItemBool("UseLicenseScheduling", false);
            }
            public void setUseLicenseScheduling(bool value)
            {
                setItemBool("UseLicenseScheduling", value);
            }

            /// <summary>
            /// Returns an empty prefix when none is stored.
            /// </summary>
            public string getLicenseKeyPrefix()
            {
                return getItemString("LicenseKeyPrefix", "");
            }
            public void setLicenseKeyPrefix(string value)
            {
                setItemString("LicenseKeyPrefix", value);
            }
        };

        /**
         * @brief job Operation Info
         */
        public class DataJobOperationInfo : InterProcess.Types.BasicJsonObject
        {
            public DataJobOperationInfo()
                : base() { }
            public DataJobOperationInfo(DataJobOperationInfo o)
                :base(o) { }
            public DataJobOperationInfo(JsonObject o)
                : base(o) { }
            public DataJobOperationInfo(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// Each operation flag reads as false when absent, so a fresh record reports Edit,
            /// Submit and RemoteContinue all false.
            /// </summary>
            public bool getEdit()
            {
                return getItemBool("Edit", false);
            }
            public void setEdit(bool value)
            {
                setItemBool("Edit", value);
            }

            public bool getSubmit()
            {
                return getItemBool("Submit", false);
            }
            public void setSubmit(bool value)
            {
                setItemBool("Submit", value);
            }

            public bool getRemoteContinue()
            {
                return getItemBool("RemoteContinue", false);
            }
            public void setRemoteContinue(bool value)
            {
                setItemBool("RemoteContinue", value);
            }
        };

        /**
         * @brief job Log Info
         */
        public class DataJobLogInfo : InterProcess.Types.BasicJsonObject
        {
            public DataJobLogInfo()
                : base() { }
            public DataJobLogInfo(DataJobLogInfo o)
                :base(o) { }
            public DataJobLogInfo(JsonObject o)
                : base(o) { }
            public DataJobLogInfo(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// Parses with the invariant culture and RoundtripKind, so the trailing "Z" written by
            /// setTimeStamp yields a DateTime of Kind Utc. A missing item reaches Parse as "",
            /// which throws FormatException.
            /// </summary>
            public DateTime getTimeStamp()
            {
                return DateTime.Parse(getItemString("TimeStamp", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            public void setTimeStamp(DateTime value)
            {
                // Converts to UTC first; an Unspecified value is treated as local and shifted by
                // the machine's offset. The format keeps only milliseconds, so ticks below one
                // millisecond are lost on a round trip.
                setItemString("TimeStamp", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Unrecognized or missing level text reads as LogLevel.None.
            /// </summary>
            public LogLevel getLogLevel()
            {
                return LogLevel_Helper.fromString(getItemString("LogLevel", ""), LogLevel.None);
            }
            public void setLogLevel(LogLevel value)
            {
                setItemString("LogLevel", LogLevel_Helper.toString(value));
            }

            /// <summary>
            /// The message text defaults to the empty string.
            /// </summary>
            public string getMessage()
            {
                return getItemString("Message", "");
            }
            public void setMessage(string value)
            {
                setItemString("Message", value);
            }
        };

        /**
         * @brief job State Info
         */
        public class DataJobStateInfo : InterProcess.Types.BasicJsonObject
        {
            public DataJobStateInfo()
                : base() { }
            public DataJobStateInfo(DataJobStateInfo o)
                :base(o) { }
            public DataJobStateInfo(JsonObject o)
                : base(o) { }
            public DataJobStateInfo(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// The job id defaults to the empty string.
            /// </summary>
            public string getJobId()
            {
                return getItemString("JobId", "");
            }
            public void setJobId(string value)
            {
                setItemString("JobId", value);
            }

            /// <summary>
            /// Wraps the nested Operations item in a DataJobOperationInfo. Its three flags read as
            /// false when they are absent inside that object.
            /// </summary>
            public DataJobOperationInfo getOperations()
            {
                return new DataJobOperationInfo(getItemObject("Operations"));
            }
            /// <summary>
            /// Stores the whole DataJobOperationInfo under Operations, where getOperations reads it
            /// back.
            /// </summary>
            public void setOperations(DataJobOperationInfo value)
            {
                setItemObject("Operations", value);
            }

            /// <summary>
            /// State is stored as text via JobState_Helper. Missing or unknown text reads as
            /// JobState.Unknown.
            /// </summary>
            public JobState getState()
            {
                return JobState_Helper.fromString(getItemString("State", ""), JobState.Unknown);
            }
            public void setState(JobState value)
            {
                setItemString("State", JobState_Helper.toString(value));
            }

            /// <summary>
            /// Accepts three stored shapes. An array gives one string per element, with "" for
            /// non-string elements. A single string becomes a one-element list. Anything else gives
            /// an empty list.
            /// </summary>
            public List<string> getNativeState()
            {
                if (isItemArray("NativeState"))
                {
                    var arr = getItemArray("NativeState");
                    var ret = new List<string>();
                    for (int i = 0; i < arr.size(); i++)
                    {
                        ret.Add(arr.getItemString(i, ""));
                    }
                    return ret;
                }
                if (isItemString("NativeState"))
                    return new List<string> { getItemString("NativeState", "") };
                return new List<string>();
            }
            /// <summary>
            /// Always writes an array, even for one element, so the single-string form becomes an
            /// array after a set. Each slot is appended as an empty value and then filled by index
            /// i, which keeps the array order equal to the list order.
            /// </summary>
            public void setNativeState(List<string> value)
            {
                var arr = new BasicJsonArray();
                for (int i = 0; i < value.Count; i++)
                {
                    arr.appendItem(new BasicJsonValue());
                    arr.setItemString(i, value[i]);
                }
                setItemArray("NativeState", arr);
            }

            /// <summary>
            /// A missing restart count reads as 0.
            /// </summary>
            public uint getRestartCount()
            {
                return getItemUInt32("RestartCount", 0);
            }
            public void setRestartCount(uint value)
            {
                setItemUInt32("RestartCount", value);
            }

            /// <summary>
            /// Parsed like the log timestamp. An absent SubmitTime reaches Parse as "" and throws,
            /// so the field must be set before it is read.
            /// </summary>
            public DateTime getSubmitTime()
            {
                return DateTime.Parse(getItemString("SubmitTime", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            /// <summary>
            /// Stored as UTC text with millisecond precision, matching the format the getter
            /// parses.
            /// </summary>
            public void setSubmitTime(DateTime value)
            {
                setItemString("SubmitTime", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Same parsing and empty-string behaviour as getSubmitTime.
            /// </summary>
            public DateTime getStartTime()
            {
                return DateTime.Parse(getItemString("StartTime", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            public void setStartTime(DateTime value)
            {
                setItemString("StartTime", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Same parsing as the other times. An unset EndTime throws rather than returning a
            /// default.
            /// </summary>
            public DateTime getEndTime()
            {
                return DateTime.Parse(getItemString("EndTime", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            public void setEndTime(DateTime value)
            {
                setItemString("EndTime", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Mirrors getNativeState. An array gives one DataJobLogInfo per element, a lone object
            /// gives a one-entry list, and anything else gives an empty list.
            /// </summary>
            public List<DataJobLogInfo> getLog()
            {
                if (isItemArray("Log"))
                {
                    var arr = getItemArray("Log");
                    var ret = new List<DataJobLogInfo>();
                    for (int i = 0; i < arr.size(); i++)
                    {
                        ret.Add(new DataJobLogInfo(arr.getItemObject(i)));
                    }
                    return ret;
                }
                if (isItemObject("Log"))
                    return new List<DataJobLogInfo> { new DataJobLogInfo(getItemObject("Log")) };
                return new List<DataJobLogInfo>();
            }
            /// <summary>
            /// Writes an array on every call, replacing any single-object form. Entries are placed
            /// by index after appending an empty slot, preserving list order.
            /// </summary>
            public void setLog(List<DataJobLogInfo> value)
            {
                var arr = new BasicJsonArray();
                for (int i = 0; i < value.Count; i++)
                {
                    arr.appendItem(new BasicJsonValue());
                    arr.setItemObject(i, value[i]);
                }
                setItemArray("Log", arr);
            }
        };

        /**
         * @brief informaton about connected remote ConnectorSite
         */
        public class DataRemoteConnectorInfo : InterProcess.Types.BasicJsonObject
        {
            public DataRemoteConnectorInfo()
                : base() { }
            public DataRemoteConnectorInfo(DataRemoteConnectorInfo o)
                :base(o) { }
            public DataRemoteConnectorInfo(JsonObject o)
                : base(o) { }
            public DataRemoteConnectorInfo(InterProcess.Types.BasicJsonObject o)
                : base(o) { }

            /// <summary>
            /// The local user name defaults to the empty string.
            /// </summary>
            public string getLocalUserName()
            {
                return getItemString("LocalUserName", "");
            }
            public void setLocalUserName(string value)
            {
                setItemString("LocalUserName", value);
            }

            /// <summary>
            /// The local host name defaults to the empty string.
            /// </summary>
            public string getLocalHostName()
            {
                return getItemString("LocalHostName", "");
            }
            public void setLocalHostName(string value)
            {
                setItemString("LocalHostName", value);
            }

            /// <summary>
            /// The operating system is stored as OperatingSystem_Helper text. Missing or
            /// unrecognized text reads as Unknown.
            /// </summary>
            public Utilities.OperatingSystem getLocalOperatingSystem()
            {
                return OperatingSystem_Helper.fromString(getItemString("LocalOperatingSystem", ""), Utilities.OperatingSystem.Unknown);
            }
            /// <summary>
            /// Writes the helper's text form, so getLocalOperatingSystem reads it back as the same
            /// value.
            /// </summary>
            public void setLocalOperatingSystem(Utilities.OperatingSystem value)
            {
                setItemString("LocalOperatingSystem", OperatingSystem_Helper.toString(value));
            }
        };
    }
}
