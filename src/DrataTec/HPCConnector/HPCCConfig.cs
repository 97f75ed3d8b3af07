/*
 * Gives typed get and set access to named keys inside JSON objects used by the HPC connector.
 * These cover SSH and cancel-file job options, SLURM options and config, solver-server config, a
 * job registry with a job counter, port-range and server settings, and the payloads for reading or
 * changing solver-server settings. Each getter reads one key with a fixed fallback, and each
 * setter writes it. Nested objects are rewrapped in their typed class on every read. Optional
 * values use SimpleOptional, and an empty one removes the key.
 */
using System;
using System.Text.Json.Nodes;
using System.Collections.Generic;

using InterProcess.Types;
using DrataTec.EmbeddedSolver;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Holds the SSH connection fields; each is read with a fallback of "" or, for the port, 0, so
    /// a missing PortNumber reads as 0 rather than any usual SSH port.
    /// </summary>
    public class MeldafenDataJobInfoOptionsSSH : BasicJsonObject
    {
        public MeldafenDataJobInfoOptionsSSH()
            : base()
        {
        }
        public MeldafenDataJobInfoOptionsSSH(MeldafenDataJobInfoOptionsSSH o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptionsSSH(JsonObject o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptionsSSH(BasicJsonObject o)
            : base(o)
        {
        }
        public string getUserName()
        {
            return getItemString("UserName", "");
        }
        public void setUserName(string value)
        {
            setItemString("UserName", value);
        }
        public string getHostName()
        {
            return getItemString("HostName", "");
        }
        public void setHostName(string value)
        {
            setItemString("HostName", value);
        }
        public UInt16 getPortNumber()
        {
            return getItemUInt16("PortNumber", 0);
        }
        public void setPortNumber(UInt16 value)
        {
            setItemUInt16("PortNumber", value);
        }
        public string getPublicKeyType()
        {
            return getItemString("PublicKeyType", "");
        }
        public void setPublicKeyType(string value)
        {
            setItemString("PublicKeyType", value);
        }
        public string getPublicKey()
        {
            return getItemString("PublicKey", "");
        }
        public void setPublicKey(string value)
        {
            setItemString("PublicKey", value);
        }
        public string getWorkingDirectory()
        {
            return getItemString("WorkingDirectory", "");
        }
        public void setWorkingDirectory(string value)
        {
            setItemString("WorkingDirectory", value);
        }
    }
    /// <summary>
    /// Extends the base job options with nested SSH options and two cancel-file pairs; in each pair
    /// the file name is optional, but the id is a plain string.
    /// </summary>
    public class MeldafenDataJobInfoOptions : DataJobInfoOptions
    {
        public MeldafenDataJobInfoOptions()
            : base()
        {
        }
        public MeldafenDataJobInfoOptions(MeldafenDataJobInfoOptions o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptions(JsonObject o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptions(DataJobInfoOptions o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptions(BasicJsonObject o)
            : base(o)
        {
        }
        public MeldafenDataJobInfoOptionsSSH getSSHOptions()
        {
            // A new typed wrapper is built around the stored "SSHOptions" object on every call.
            return new MeldafenDataJobInfoOptionsSSH(getItemObject("SSHOptions"));
        }
        public void setSSHOptions(MeldafenDataJobInfoOptionsSSH value)
        {
            setItemObject("SSHOptions", value);
        }
        public SimpleOptional<string> getCancelFileName()
        {
            // Checks the stored type first, so a key that exists but holds a non-string value is
            // reported as absent instead of falling back to "".
            if (isItemString("CancelFileName"))
            {
                return new SimpleOptional<string>(getItemString("CancelFileName", ""));
            }
            else
            {
                return new SimpleOptional<string>();
            }
        }
        public void setCancelFileName(SimpleOptional<string> value)
        {
            // SimpleOptional is tested as a bool here. An empty one deletes the key, so the next
            // getCancelFileName returns an empty optional rather than a stored empty string.
            if(value)
            {
                setItemString("CancelFileName", value.Value);
            }
            else
            {
                this.removeItem("CancelFileName");
            }
        }
        public string getCancelFileId()
        {
            // Unlike the file name, the id has no absent state: a missing key reads as "".
            return getItemString("CancelFileId", "");
        }
        public void setCancelFileId(string value)
        {
            setItemString("CancelFileId", value);
        }
        public SimpleOptional<string> getCancelInfoFileName()
        {
            // Uses the same type check as getCancelFileName, so a non-string value also counts as
            // absent here.
            if (isItemString("CancelInfoFileName"))
            {
                return new SimpleOptional<string>(getItemString("CancelInfoFileName", ""));
            }
            else
            {
                return new SimpleOptional<string>();
            }

        }
        public void setCancelInfoFileName(SimpleOptional<string> value)
        {
            // Mirrors setCancelFileName: a present value writes the string, and an empty optional
            // removes the key.
            if (value)
            {
                setItemString("CancelInfoFileName", value.Value);
            }
            else
            {
                this.removeItem("CancelInfoFileName");
            }
        }
        public string getCancelInfoFileId()
        {
            return getItemString("CancelInfoFileId", "");
        }
        public void setCancelInfoFileId(string value)
        {
            setItemString("CancelInfoFileId", value);
        }
    }

    /// <summary>
    /// Holds the SLURM submission switches that SLURMOptions builds on. Because of the fallbacks,
    /// an empty object does not prefer a single node but does allow multi-node jobs, exclusive use,
    /// user submit arguments, script generation and script checking.
    /// </summary>
    public class SLURMOptionsCore : BasicJsonObject
    {
        public SLURMOptionsCore()
            : base()
        {
        }
        public SLURMOptionsCore(SLURMOptionsCore o)
            : base(o)
        {
        }
        public SLURMOptionsCore(JsonObject o)
            : base(o)
        {
        }
        public SLURMOptionsCore(BasicJsonObject o)
            : base(o)
        {
        }
        public bool getPreferSingleNode()
        {
            return getItemBool("PreferSingleNode", false);
        }
        public void setPreferSingleNode(bool value)
        {
            setItemBool("PreferSingleNode", value);
        }
        public bool getAllowMultiNode()
        {
            return getItemBool("AllowMultiNode", true);
        }
        public void setAllowMultiNode(bool value)
        {
            setItemBool("AllowMultiNode", value);
        }
        public bool getAllowExclusive()
        {
            return getItemBool("AllowExclusive", true);
        }
        public void setAllowExclusive(bool value)
        {
            setItemBool("AllowExclusive", value);
        }
        /// <summary>
        /// Extra submit and modify option strings read as "" when missing, so callers can append
        /// them without a null check.
        /// </summary>
        public string getAdditionalSubmitOptions()
        {
            return getItemString("AdditionalSubmitOptions", "");
        }
        public void setAdditionalSubmitOptions(string value)
        {
            setItemString("AdditionalSubmitOptions", value);
        }
        public string getAdditionalModifyOptions()
        {
            return getItemString("AdditionalModifyOptions", "");
        }
        public void setAdditionalModifyOptions(string value)
        {
            setItemString("AdditionalModifyOptions", value);
        }
        public bool getAllowUserCustomSubmitArguments()
        {
            return getItemBool("AllowUserCustomSubmitArguments", true);
        }
        public void setAllowUserCustomSubmitArguments(bool value)
        {
            setItemBool("AllowUserCustomSubmitArguments", value);
        }
        public List<string> getConstraints()
        {
            // Accepts two stored shapes. An array gives one entry per element, each read with a ""
            // fallback, so non-string elements become empty entries; ["a","b"] yields ["a","b"].
            if (isItemArray("Constraints"))
            {
                BasicJsonArray arr = getItemArray("Constraints");
                List<string> r = new List<string>();
                for (int i=0; i<arr.size(); i++)
                {
                    r.Add(arr.getItemString(i, ""));
                }
                return r;
            }
            else
            {
                // A lone string becomes a one-item list, so "Constraints": "x" yields ["x"].
                if (isItemString("Constraints"))
                {
                    return new List<string>() { getItemString("Constraints", "") };
                }
                else
                {
                    // A missing key, or any other stored type, yields an empty list and never
                    // null.
                    return new List<string>();
                }
            }
        }
        public void setConstraints(List<string> value)
        {
            // Always writes an array, even for one item, so a stored single string becomes a
            // one-element array after a get/set round trip. An empty list writes an empty array
            // rather than removing the key, and a null list throws NullReferenceException at
            // value.Count.
            BasicJsonArray arr = new BasicJsonArray();
            for (int i=0; i<value.Count; i++)
            {
                // A placeholder value is appended first, giving the array an element at index i
                // before setItemString writes the string there.
                arr.appendItem(new BasicJsonValue());
                arr.setItemString(i, value[i]);
            }
            setItemArray("Constraints", arr);
        }
        /// <summary>
        /// Both command-script flags fall back to true when their key is absent.
        /// </summary>
        public bool getGenerateCommandScript()
        {
            return getItemBool("GenerateCommandScript", true);
        }
        public void setGenerateCommandScript(bool value)
        {
            setItemBool("GenerateCommandScript", value);
        }
        public bool getCheckCommandScript()
        {
            return getItemBool("CheckCommandScript", true);
        }
        public void setCheckCommandScript(bool value)
        {
            setItemBool("CheckCommandScript", value);
        }
    }

    /// <summary>
    /// Adds AllowNodeSelection to the core SLURM options; it reads as true when absent.
    /// </summary>
    public class SLURMOptions : SLURMOptionsCore
    {
        public SLURMOptions()
            : base()
        {
        }
        public SLURMOptions(SLURMOptions o)
            : base(o)
        {
        }
        public SLURMOptions(JsonObject o)
            : base(o)
        {
        }
        public SLURMOptions(SLURMOptionsCore o)
            : base(o)
        {
        }
        public SLURMOptions(BasicJsonObject o)
            : base(o)
        {
        }
        public bool getAllowNodeSelection()
        {
            return getItemBool("AllowNodeSelection", true);
        }
        public void setAllowNodeSelection(bool value)
        {
            setItemBool("AllowNodeSelection", value);
        }
    }

    /// <summary>
    /// Process-manager config whose parameterless constructor fixes the connector type to SLURM;
    /// the other constructors pass their source to the base constructor without naming a type.
    /// </summary>
    public class SLURMConfig : ConfigProcessManager
    {
        public SLURMConfig()
            : base(HPCConnectorType.SLURM)
        {
        }
        public SLURMConfig(SLURMConfig o)
            : base(o)
        {
        }
        public SLURMConfig(JsonObject o)
            : base(o)
        {
        }
        public SLURMConfig(ConfigProcessManager o)
            : base(o)
        {
        }
        public SLURMConfig(BasicJsonObject o)
            : base(o)
        {
        }
        public SLURMOptions getOptions()
        {
            // The "Options" object is wrapped as SLURMOptions, so both the core accessors and the
            // node-selection accessor are available on the result.
            return new SLURMOptions(base.getItemObject("Options"));
        }
        public void setOptions(SLURMOptions value)
        {
            base.setItemObject("Options", value);
        }
    }

    /// <summary>
    /// Ids for reading or writing one setting or all settings; Unknown is the zero value and also
    /// the fallback of fromString.
    /// </summary>
    public enum SolverServerSpecialCommandId
    {
        Unknown,
        GetAllSettings,
        SetAllSettings,
        GetSetting,
        SetSetting,
    }
    public class SolverServerSpecialCommandId_Helper
    {
        /// <summary>
        /// Uses the same member-name mapping as the other helpers; an undeclared value returns "".
        /// </summary>
        public static string toString(SolverServerSpecialCommandId value)
        {
            switch (value)
            {
                case SolverServerSpecialCommandId.Unknown: return "Unknown";
                case SolverServerSpecialCommandId.GetAllSettings: return "GetAllSettings";
                case SolverServerSpecialCommandId.SetAllSettings: return "SetAllSettings";
                case SolverServerSpecialCommandId.GetSetting: return "GetSetting";
                case SolverServerSpecialCommandId.SetSetting: return "SetSetting";
            }
            return "";
        }
        /// <summary>
        /// Matches exactly and case-sensitively; anything else returns defaultValue, which is
        /// Unknown unless the caller gives another.
        /// </summary>
        public static SolverServerSpecialCommandId fromString(string str, SolverServerSpecialCommandId defaultValue = SolverServerSpecialCommandId.Unknown)
        {
            if (str == "Unknown") return SolverServerSpecialCommandId.Unknown;
            if (str == "GetAllSettings") return SolverServerSpecialCommandId.GetAllSettings;
            if (str == "SetAllSettings") return SolverServerSpecialCommandId.SetAllSettings;
            if (str == "GetSetting") return SolverServerSpecialCommandId.GetSetting;
            if (str == "SetSetting") return SolverServerSpecialCommandId.SetSetting;
            return defaultValue;
        }
    }

    /// <summary>
    /// Besides Unknown, UpdateSettings is the only event id.
    /// </summary>
    public enum SolverServerSpecialEventId
    {
        Unknown,
        UpdateSettings,
    }

    public class SolverServerSpecialEventId_Helper
    {
        public static string toString(SolverServerSpecialEventId value)
        {
            switch (value)
            {
                case SolverServerSpecialEventId.Unknown: return "Unknown";
                case SolverServerSpecialEventId.UpdateSettings: return "UpdateSettings";
            }
            return "";
        }
        public static SolverServerSpecialEventId fromString(string str, SolverServerSpecialEventId defaultValue = SolverServerSpecialEventId.Unknown)
        {
            if (str == "Unknown") return SolverServerSpecialEventId.Unknown;
            if (str == "UpdateSettings") return SolverServerSpecialEventId.UpdateSettings;
            return defaultValue;
        }
    }

    /// <summary>
    /// Declaration order gives None the value 0 through Highest the value 5. Numeric comparison
    /// therefore ranks Lowest below Low, Normal, High and Highest, with None below all of them;
    /// default(SolverServerPriority) is None.
    /// </summary>
    public enum SolverServerPriority
    {
        None,
        Lowest,
        Low,
        Normal,
        High,
        Highest
    }

    public class SolverServerPriority_Helper
    {
        public static string toString(SolverServerPriority value)
        {
            switch (value)
            {
                case SolverServerPriority.None: return "None";
                case SolverServerPriority.Lowest: return "Lowest";
                case SolverServerPriority.Low: return "Low";
                case SolverServerPriority.Normal: return "Normal";
                case SolverServerPriority.High: return "High";
                case SolverServerPriority.Highest: return "Highest";
            }
            return "";
        }
        /// <summary>
        /// Unrecognised text maps to defaultValue, which is None unless supplied and is also the
        /// lowest numeric value.
        /// </summary>
        public static SolverServerPriority fromString(string str, SolverServerPriority defaultValue = SolverServerPriority.None)
        {
            if (str == "None") return SolverServerPriority.None;
            if (str == "Lowest") return SolverServerPriority.Lowest;
            if (str == "Low") return SolverServerPriority.Low;
            if (str == "Normal") return SolverServerPriority.Normal;
            if (str == "High") return SolverServerPriority.High;
            if (str == "Highest") return SolverServerPriority.Highest;
            return defaultValue;
        }
    }

    /// <summary>
    /// Submit options that carry embedded-solver settings as a nested object, plus a byte key
    /// stored as Base64 text.
    /// </summary>
    public class SolverServerDataJobSubmitInfoOptions : DataJobSubmitInfoOptions
    {
        public SolverServerDataJobSubmitInfoOptions()
            : base()
        {
        }
        public SolverServerDataJobSubmitInfoOptions(SolverServerDataJobSubmitInfoOptions o)
            : base(o)
        {
        }
        public SolverServerDataJobSubmitInfoOptions(JsonObject o)
            : base(o)
        {
        }
        public SolverServerDataJobSubmitInfoOptions(DataJobSubmitInfoOptions o)
            : base(o)
        {
        }
        public SolverServerDataJobSubmitInfoOptions(BasicJsonObject o)
            : base(o)
        {
        }
        public DataEmbeddedSolverSettings getSettings()
        {
            // Wraps the "Settings" object in the embedded-solver settings type, which has no typed
            // accessors, so its content is reached through the BasicJsonObject base.
            return new DataEmbeddedSolverSettings(getItemObject("Settings"));
        }
        public void setSettings(DataEmbeddedSolverSettings value)
        {
            setItemObject("Settings", value);
        }
        public byte[] getRoomKey()
        {
            // Decodes the stored string on every call; text that is not valid Base64 makes
            // Convert.FromBase64String throw FormatException.
            return Convert.FromBase64String(getItemString("RoomKey", ""));
        }
        public void setRoomKey(byte[] value)
        {
            // Encodes the bytes as Base64 so they fit in a JSON string; a null array makes
            // Convert.ToBase64String throw ArgumentNullException.
            setItemString("RoomKey", Convert.ToBase64String(value));
        }
    }

    /// <summary>
    /// Declares no keys of its own; anything stored under it is reached only through the
    /// BasicJsonObject base.
    /// </summary>
    public class SolverServerOptions : BasicJsonObject
    {
        public SolverServerOptions()
            : base()
        {
        }
        public SolverServerOptions(SolverServerOptions o)
            : base(o)
        {
        }
        public SolverServerOptions(JsonObject o)
            : base(o)
        {
        }
        public SolverServerOptions(BasicJsonObject o)
            : base(o)
        {
        }
    }

    /// <summary>
    /// Job-registry config whose type-taking constructor makes the caller choose the connector
    /// type, unlike SLURMConfig, which fixes it.
    /// </summary>
    public class SolverServerConfig: ConfigJobRegistry
    {
        public SolverServerConfig(HPCConnectorType valType)
            : base(valType)
        {
        }
        public SolverServerConfig(SolverServerConfig o)
            : base(o)
        {
        }
        public SolverServerConfig(JsonObject o)
            : base(o)
        {
        }
        public SolverServerConfig(ConfigJobRegistry o)
            : base(o)
        {
        }
        public SolverServerConfig(BasicJsonObject o)
            : base(o)
        {
        }
        public SolverServerOptions getOptions()
        {
            return new SolverServerOptions(getItemObject("Options"));
        }
        public void setOptions(SolverServerOptions value)
        {
            setItemObject("Options", value);
        }
    }

    public class DataSolverServerJobRegistry: DataJobRegistry
    {
        /// <summary>
        /// Only this constructor stamps a version, using HPCConnectorDataFileVersion.current(); the
        /// copy and wrapping constructors just pass their source to the base constructor.
        /// </summary>
        public DataSolverServerJobRegistry(HPCConnectorType valType)
            : base(valType)
        {
            setVersion(HPCConnectorDataFileVersion.current());
        }
        public DataSolverServerJobRegistry(DataSolverServerJobRegistry o)
            : base(o)
        {
        }
        public DataSolverServerJobRegistry(JsonObject o)
            : base(o)
        {
        }
        public DataSolverServerJobRegistry(DataJobRegistry o)
            : base(o)
        {
        }
        public DataSolverServerJobRegistry(BasicJsonObject o)
            : base(o)
        {
        }
        /// <summary>
        /// The job counter is stored as a signed 32-bit integer and reads as 0 when absent. Nothing
        /// here increments it, so reserving an id takes a get followed by a set.
        /// </summary>
        public int getNextJobId()
        {
            return getItemInt32("NextJobId", 0);
        }
        public void setNextJobId(int value)
        {
            setItemInt32("NextJobId", value);
        }
    }

    /// <summary>
    /// Port bounds with fallbacks of 1 and 65535, so an unset range covers every nonzero 16-bit
    /// port. Start and End are stored independently, with no ordering check between them.
    /// </summary>
    public class DataSolverServerConfigurationPortRange: BasicJsonObject
    {
        public DataSolverServerConfigurationPortRange()
            : base()
        {
        }
        public DataSolverServerConfigurationPortRange(DataSolverServerConfigurationPortRange o)
            : base(o)
        {
        }
        public DataSolverServerConfigurationPortRange(JsonObject o)
            : base(o)
        {
        }
        public DataSolverServerConfigurationPortRange(BasicJsonObject o)
            : base(o)
        {
        }
        public UInt16 getStart()
        {
            return getItemUInt16("Start", 1);
        }
        public void setStart(UInt16 value)
        {
            setItemUInt16("Start", value);
        }
        public UInt16 getEnd()
        {
            return getItemUInt16("End", 65535);
        }
        public void setEnd(UInt16 value)
        {
            setItemUInt16("End", value);
        }
    }

    /// <summary>
    /// Server-wide settings: the three Can* flags read as false when missing, FileReceiveLocation
    /// falls back to the string "1", and the transfer port range is a nested object.
    /// </summary>
    public class DataSolverServerConfiguration: BasicJsonObject
    {
        public DataSolverServerConfiguration()
            : base()
        {
        }
        public DataSolverServerConfiguration(DataSolverServerConfiguration o)
            : base(o)
        {
        }
        public DataSolverServerConfiguration(JsonObject o)
            : base(o)
        {
        }
        public DataSolverServerConfiguration(BasicJsonObject o)
            : base(o)
        {
        }

        public bool getCanEditMaximumConcurrentJobs()
        {
            return getItemBool("CanEditMaximumConcurrentJobs", false);
        }
        public void setCanEditMaximumConcurrentJobs(bool value)
        {
            setItemBool("CanEditMaximumConcurrentJobs", value);
        }
        public bool getCanEditServerStore()
        {
            return getItemBool("CanEditServerStore", false);
        }
        public void setCanEditServerStore(bool value)
        {
            setItemBool("CanEditServerStore", value);
        }
        public string getFileReceiveLocation()
        {
            // The fallback is the text "1" rather than an empty string, so a missing key still
            // yields a nonempty value.
            return getItemString("FileReceiveLocation", "1");
        }
        public void setFileReceiveLocation(string value)
        {
            setItemString("FileReceiveLocation", value);
        }
        public bool getCanEditTransferPortRange()
        {
            return getItemBool("CanEditTransferPortRange", false);
        }
        public void setCanEditTransferPortRange(bool value)
        {
            setItemBool("CanEditTransferPortRange", value);
        }
        public DataSolverServerConfigurationPortRange getTransferPortRange()
        {
            // A new DataSolverServerConfigurationPortRange wrapper is built around the stored
            // object on each call.
            return new DataSolverServerConfigurationPortRange(getItemObject("TransferPortRange"));
        }
        public void setTransferPortRange(DataSolverServerConfigurationPortRange value)
        {
            setItemObject("TransferPortRange", value);
        }
    }

    /// <summary>
    /// Payload for SetSetting: a Key string and an arbitrary JSON Value, which getValue returns
    /// without any type or presence check.
    /// </summary>
    public class SolverServerSpecialCommandSetSettingRequestData : QueueSpecialRequestDataSpecialData
    {
        public SolverServerSpecialCommandSetSettingRequestData()
            : base()
        {
        }
        public SolverServerSpecialCommandSetSettingRequestData(SolverServerSpecialCommandSetSettingRequestData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingRequestData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingRequestData(QueueSpecialRequestDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingRequestData(BasicJsonObject o)
            : base(o)
        {
        }

        public string getKey()
        {
            return getItemString("Key", "");
        }
        public void setKey(string value)
        {
            setItemString("Key", value);
        }

        public BasicJsonValue getValue()
        {
            return getItemValue("Value");
        }
        public void setValue(BasicJsonValue value)
        {
            setItemValue("Value", value);
        }
    }

    /// <summary>
    /// Reply to SetSetting; a reply without Success reads as false, so only an explicit true counts
    /// as success.
    /// </summary>
    public class SolverServerSpecialCommandSetSettingReplyData : QueueSpecialReplyDataSpecialData
    {
        public SolverServerSpecialCommandSetSettingReplyData()
            : base()
        {
        }
        public SolverServerSpecialCommandSetSettingReplyData(SolverServerSpecialCommandSetSettingReplyData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingReplyData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingReplyData(QueueSpecialReplyDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetSettingReplyData(BasicJsonObject o)
            : base(o)
        {
        }

        public bool getSuccess()
        {
            return getItemBool("Success", false);
        }
        public void setSuccess(bool value)
        {
            setItemBool("Success", value);
        }
    }

    /// <summary>
    /// The GetSetting request carries only the key name, with "" when it is missing.
    /// </summary>
    public class SolverServerSpecialCommandGetSettingRequestData : QueueSpecialRequestDataSpecialData
    {
        public SolverServerSpecialCommandGetSettingRequestData()
            : base()
        {
        }
        public SolverServerSpecialCommandGetSettingRequestData(SolverServerSpecialCommandGetSettingRequestData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingRequestData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingRequestData(QueueSpecialRequestDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingRequestData(BasicJsonObject o)
            : base(o)
        {
        }

        public string getKey()
        {
            return getItemString("Key", "");
        }
        public void setKey(string value)
        {
            setItemString("Key", value);
        }
    }

    public class SolverServerSpecialCommandGetSettingReplyData : QueueSpecialReplyDataSpecialData
    {
        public SolverServerSpecialCommandGetSettingReplyData()
            : base()
        {
        }
        public SolverServerSpecialCommandGetSettingReplyData(SolverServerSpecialCommandGetSettingReplyData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingReplyData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingReplyData(QueueSpecialReplyDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetSettingReplyData(BasicJsonObject o)
            : base(o)
        {
        }

        /// <summary>
        /// isItemValue decides presence, so the caller can tell a missing Value from a stored one;
        /// setValue with an empty optional removes the key again.
        /// </summary>
        public SimpleOptional<BasicJsonValue> getValue()
        {
            if (isItemValue("Value"))
            {
                return new SimpleOptional<BasicJsonValue>(getItemValue("Value"));
            }
            else
            {
                return new SimpleOptional<BasicJsonValue>();
            }
        }
        public void setValue(SimpleOptional<BasicJsonValue> value)
        {
            if (value)
            {
                setItemValue("Value", value.Value);
            }
            else
            {
                this.removeItem("Value");
            }
        }
    }

    /// <summary>
    /// Declares no fields; the request type alone identifies the call.
    /// </summary>
    public class SolverServerSpecialCommandGetAllSettingsRequestData : QueueSpecialRequestDataSpecialData
    {
        public SolverServerSpecialCommandGetAllSettingsRequestData()
            : base()
        {
        }
        public SolverServerSpecialCommandGetAllSettingsRequestData(SolverServerSpecialCommandGetAllSettingsRequestData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsRequestData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsRequestData(QueueSpecialRequestDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsRequestData(BasicJsonObject o)
            : base(o)
        {
        }
    }

    /// <summary>
    /// Returns the whole DataSolverServerConfiguration under "Settings". This is the same key and
    /// type the SetAllSettings request uses, so a fetched configuration can be edited and passed
    /// straight back.
    /// </summary>
    public class SolverServerSpecialCommandGetAllSettingsReplyData : QueueSpecialReplyDataSpecialData
    {
        public SolverServerSpecialCommandGetAllSettingsReplyData()
            : base()
        {
        }
        public SolverServerSpecialCommandGetAllSettingsReplyData(SolverServerSpecialCommandGetAllSettingsReplyData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsReplyData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsReplyData(QueueSpecialReplyDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandGetAllSettingsReplyData(BasicJsonObject o)
            : base(o)
        {
        }

        public DataSolverServerConfiguration getSettings()
        {
            return new DataSolverServerConfiguration(getItemObject("Settings"));
        }
        public void setSettings(DataSolverServerConfiguration value)
        {
            setItemObject("Settings", value);
        }
    }

    public class SolverServerSpecialCommandSetAllSettingsRequestData : QueueSpecialRequestDataSpecialData
    {
        public SolverServerSpecialCommandSetAllSettingsRequestData()
            : base()
        {
        }
        public SolverServerSpecialCommandSetAllSettingsRequestData(SolverServerSpecialCommandSetAllSettingsRequestData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsRequestData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsRequestData(QueueSpecialRequestDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsRequestData(BasicJsonObject o)
            : base(o)
        {
        }

        /// <summary>
        /// Takes the same typed configuration that the GetAllSettings reply returns.
        /// </summary>
        public DataSolverServerConfiguration getSettings()
        {
            return new DataSolverServerConfiguration(getItemObject("Settings"));
        }
        public void setSettings(DataSolverServerConfiguration value)
        {
            setItemObject("Settings", value);
        }
    }

    /// <summary>
    /// Success reads as false when missing, as in the single-setting reply.
    /// </summary>
    public class SolverServerSpecialCommandSetAllSettingsReplyData : QueueSpecialReplyDataSpecialData
    {
        public SolverServerSpecialCommandSetAllSettingsReplyData()
            : base()
        {
        }
        public SolverServerSpecialCommandSetAllSettingsReplyData(SolverServerSpecialCommandSetAllSettingsReplyData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsReplyData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsReplyData(QueueSpecialReplyDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandSetAllSettingsReplyData(BasicJsonObject o)
            : base(o)
        {
        }

        public bool getSuccess()
        {
            return getItemBool("Success", false);
        }
        public void setSuccess(bool value)
        {
            setItemBool("Success", value);
        }
    }

    /// <summary>
    /// Event form of a single setting change, using the same Key and Value keys as the SetSetting
    /// request.
    /// </summary>
    public class SolverServerSpecialCommandUpdateSettingEventData : QueueSpecialEventDataSpecialData
    {
        public SolverServerSpecialCommandUpdateSettingEventData()
            : base()
        {
        }
        public SolverServerSpecialCommandUpdateSettingEventData(SolverServerSpecialCommandUpdateSettingEventData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateSettingEventData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateSettingEventData(QueueSpecialEventDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateSettingEventData(BasicJsonObject o)
            : base(o)
        {
        }

        public string getKey()
        {
            return getItemString("Key", "");
        }
        public void setKey(string value)
        {
            setItemString("Key", value);
        }
        /// <summary>
        /// Returns the stored value without a presence check, unlike the optional Value of the
        /// GetSetting reply.
        /// </summary>
        public BasicJsonValue getValue()
        {
            return getItemValue("Value");
        }
        public void setValue(BasicJsonValue value)
        {
            setItemValue("Value", value);
        }
    }

    /// <summary>
    /// Unlike the command payloads, this exposes its settings as a plain BasicJsonObject with no
    /// typed wrapper, so callers read the keys themselves.
    /// </summary>
    public class SolverServerSpecialCommandUpdateAllSettingsEventData : QueueSpecialEventDataSpecialData
    {
        public SolverServerSpecialCommandUpdateAllSettingsEventData()
            : base()
        {
        }
        public SolverServerSpecialCommandUpdateAllSettingsEventData(SolverServerSpecialCommandUpdateAllSettingsEventData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateAllSettingsEventData(JsonObject o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateAllSettingsEventData(QueueSpecialEventDataSpecialData o)
            : base(o)
        {
        }
        public SolverServerSpecialCommandUpdateAllSettingsEventData(BasicJsonObject o)
            : base(o)
        {
        }

        public BasicJsonObject getSettings()
        {
            return getItemObject("Settings");
        }
        public void setSettings(BasicJsonObject value)
        {
            setItemObject("Settings", value);
        }
    }

}
