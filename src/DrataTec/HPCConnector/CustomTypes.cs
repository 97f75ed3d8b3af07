using InterProcess;
using InterProcess.Types;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector
{
    public enum CustomMessageType
    {
        Unknown = -1,
        Request,
        Reply,
        Progress
    };

    /// <summary>
    /// Maps CustomMessageType to and from its wire text. Add a new enum member to both switches, or
    /// it serialises as "" and parses back to the default.
    /// </summary>
    public class CustomMessageType_Helper
    {
        public static String toString(CustomMessageType value)
        {
            switch (value)
            {
                case CustomMessageType.Unknown: return "Unknown";
                case CustomMessageType.Request: return "Request";
                case CustomMessageType.Reply: return "Reply";
                case CustomMessageType.Progress: return "Progress";
                // Values outside the enum produce "", which fromString does not recognise.
                default: return "";
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive. A null, empty or unknown string returns
        /// defaultValue.
        /// </summary>
        public static CustomMessageType fromString(String str, CustomMessageType defaultValue = CustomMessageType.Unknown)
        {
            if (str == "Unknown") return CustomMessageType.Unknown;
            if (str == "Request") return CustomMessageType.Request;
            if (str == "Reply") return CustomMessageType.Reply;
            if (str == "Progress") return CustomMessageType.Progress;
            return defaultValue;
        }
    }

    /// <summary>
    /// Common JSON base for custom messages. The Type key is stored as text, not as the enum's
    /// number.
    /// </summary>
    public class CustomMessageBase : BasicJsonObject
    {
        /// <summary>
        /// This constructor stamps Type at creation. The copy and JSON constructors keep whatever
        /// Type the source already has.
        /// </summary>
        public CustomMessageBase(CustomMessageType valType) { setType(valType); }
        public CustomMessageBase(CustomMessageBase o) : base(o) { }
        public CustomMessageBase(JsonObject o) : base(o) { }
        public CustomMessageBase(BasicJsonObject o) : base(o) { }

        public CustomMessageType getType()
        {
            // A missing or unrecognised "Type" reads as Unknown.
            return CustomMessageType_Helper.fromString(getItemString("Type", ""));
        }
        public void setType(CustomMessageType value)
        {
            setItemString("Type", CustomMessageType_Helper.toString(value));
        }
        public MessageDataVersion getDataVersion()
        {
            // DataVersion is stored as a '.'-separated string. The same separator must be used in
            // toString and fromString for a round-trip.
            return MessageDataVersion.fromString(getItemString("DataVersion",""), '.');
        }
        public void setDataVersion(MessageDataVersion value)
        {
            setItemString("DataVersion", value.toString('.'));
        }
    }

    /// <summary>
    /// The default constructor presets Type to Request, while the wrapping constructors keep the
    /// source's Type.
    /// </summary>
    public class CustomMessageRequest : CustomMessageBase
    {
        public CustomMessageRequest() : base(CustomMessageType.Request) { }
        public CustomMessageRequest(CustomMessageRequest o) : base(o) { }
        public CustomMessageRequest(JsonObject o) : base(o) { }
        public CustomMessageRequest(CustomMessageBase o) : base(o) { }
        public CustomMessageRequest(BasicJsonObject o) : base(o) { }

        public CommandId getCommandId()
        {
            return CommandId_Helper.fromString(getItemString("CommandId", ""));
        }
        public void setCommandId(CommandId value)
        {
            setItemString("CommandId", CommandId_Helper.toString(value));
        }

        public ClientInfo getClientInfo()
        {
            return new ClientInfo(getItemObject("ClientInfo"));
        }
        public void setClientInfo(ClientInfo value)
        {
            setItemObject("ClientInfo", value);
        }
        
        /// <summary>
        /// Data is returned as the generic request data. Callers rebuild a specific type, such as
        /// CustomQueueJobModifyRequestData, from it through its constructors.
        /// </summary>
        public MessageCommandRequestData getData()
        {
            return new MessageCommandRequestData(getItemObject("Data"));
        }
        public void setData(MessageCommandRequestData value)
        {
            setItemObject("Data", value);
        }

    }

    /// <summary>
    /// Has no parameterless constructor, so a reply is always built from an existing object and
    /// takes its Type from that source.
    /// </summary>
    public class CustomMessageReply : CustomMessageBase
    {
        public CustomMessageReply(CustomMessageReply o) : base(o) { }
        public CustomMessageReply(JsonObject o) : base(o) { }
        public CustomMessageReply(CustomMessageBase o) : base(o) { }
        public CustomMessageReply(BasicJsonObject o) : base(o) { }

        public CommandId getCommandId()
        {
            return CommandId_Helper.fromString(getItemString("CommandId", ""));
        }
        public void setCommandId(CommandId value)
        {
            setItemString("CommandId", CommandId_Helper.toString(value));
        }

        public ClientInfo getClientInfo()
        {
            return new ClientInfo(getItemObject("ClientInfo"));
        }
        public void setClientInfo(ClientInfo value)
        {
            setItemObject("ClientInfo", value);
        }
        
        /// <summary>
        /// Returns the generic reply data, which is narrowed the same way as request data.
        /// </summary>
        public MessageCommandReplyData getData()
        {
            return new MessageCommandReplyData(getItemObject("Data"));
        }
        public void setData(MessageCommandReplyData value)
        {
            setItemObject("Data", value);
        }

    }

    /// <summary>
    /// A JSON object used as a map keyed by CommandId text, where each value is a DataCommandInfoEx
    /// object.
    /// </summary>
    public class CustomCommands : BasicJsonObject
    {
        public CustomCommands() : base() { }
        public CustomCommands(CustomCommands o) : base(o) { }
        public CustomCommands(JsonObject o) : base(o) { }
        public CustomCommands(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Every key is parsed, including ones CommandId_Helper does not recognise. Those come back
        /// as whatever fromString yields for unknown text, so two such keys can produce the same
        /// CommandId.
        /// </summary>
        public List<CommandId> allMapItemKeys()
        {
            List<CommandId> list = new List<CommandId>();
            foreach (var k in allItemKeys())
            {
                list.Add(CommandId_Helper.fromString(k));
            }
            return list;
        }
        /// <summary>
        /// Wraps each value without checking that it is an object.
        /// </summary>
        public List<DataCommandInfoEx> allMapItems()
        {
            List<DataCommandInfoEx> list = new List<DataCommandInfoEx>();
            foreach (var k in allItemKeys())
            {
                list.Add(new DataCommandInfoEx(getItemObject(k)));
            }
            return list;
        }
        /// <summary>
        /// Presence only: true even when the value under the key is not an object, in which case
        /// getMapItem still returns empty.
        /// </summary>
        public Boolean isMapItem(CommandId key)
        {
            String sKey = CommandId_Helper.toString(key);
            return isItem(sKey);
        }
        public SimpleOptional<DataCommandInfoEx> getMapItem(CommandId key)
        {
            String sKey = CommandId_Helper.toString(key);
            if (isItemObject(sKey))
            {
                return new SimpleOptional<DataCommandInfoEx>(new DataCommandInfoEx(getItemObject(sKey)));
            }
            else
            {
                return new SimpleOptional<DataCommandInfoEx>();
            }
        }
        /// <summary>
        /// Writing the same key again replaces the earlier entry, so duplicates cannot occur in the
        /// JSON.
        /// </summary>
        public void setMapItem(CommandId key, DataCommandInfoEx value)
        {
            String sKey = CommandId_Helper.toString(key);
            setItemObject(sKey, value);
        }
        public void removeMapItem(CommandId key)
        {
            String sKey = CommandId_Helper.toString(key);
            removeItem(sKey);
        }
        /// <summary>
        /// Builds the JSON map from a dictionary. An empty dictionary gives an empty object.
        /// </summary>
        public static CustomCommands fromMap(Dictionary<CommandId, DataCommandInfoEx> value)
        {
            CustomCommands obj = new CustomCommands();
            foreach (var pair in value)
            {
                obj.setMapItem(pair.Key, pair.Value);
            }
            return obj;
        }
        /// <summary>
        /// Stored keys that parse to the same CommandId give one entry, and a key with no object
        /// under the CommandId's own text gives none.
        /// </summary>
        public Dictionary<CommandId, DataCommandInfoEx> toMap()
        {
            Dictionary<CommandId, DataCommandInfoEx> map = new Dictionary<CommandId, DataCommandInfoEx>();
            foreach (var k in allMapItemKeys())
            {
                var item = getMapItem(k);
                if (item) map[k] = item.Value;
            }
            return map;
        }
    }

    public class CustomOptions : BasicJsonObject
    {
        public CustomOptions() : base() { }
        public CustomOptions(CustomOptions o) : base(o) { }
        public CustomOptions(JsonObject o) : base(o) { }
        public CustomOptions(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// A missing or non-object "Commands" gives an empty map rather than null, so callers can
        /// iterate without checks.
        /// </summary>
        public CustomCommands getCommands()
        {
            if (isItemObject("Commands"))
            {
                return new CustomCommands(getItemObject("Commands"));
            }
            else
            {
                return new CustomCommands();
            }
        }
        public void setCommands(CustomCommands value)
        {
            setItemObject("Commands", value);
        }

        public DataFeatureInfo getFeatures()
        {
            return new DataFeatureInfo(getItemObject("Features"));
        }
        public void setFeatures(DataFeatureInfo value)
        {
            setItemObject("Features", value);
        }

    }

    /// <summary>
    /// Job-registry config for the Custom connector type. The default constructor sets that type,
    /// while the wrapping constructors keep the source's type.
    /// </summary>
    public class CustomConfig : ConfigJobRegistry
    {
        public CustomConfig() : base(HPCConnectorType.Custom) { }
        public CustomConfig(CustomConfig o) : base(o) { }
        public CustomConfig(JsonObject o) : base(o) { }
        public CustomConfig(ConfigJobRegistry o) : base(o) { }
        public CustomConfig(BasicJsonObject o) : base(o) { }

        public CustomOptions getOptions()
        {
            return new CustomOptions(getItemObject("Options"));
        }
        public void setOptions(CustomOptions value)
        {
            setItemObject("Options", value);
        }
    }

    /// <summary>
    /// Same Commands and Features layout as CustomOptions, used by the process-manager-based web
    /// connector.
    /// </summary>
    public class CustomWebOptions : BasicJsonObject
    {
        public CustomWebOptions() : base() { }
        public CustomWebOptions(CustomWebOptions o) : base(o) { }
        public CustomWebOptions(JsonObject o) : base(o) { }
        public CustomWebOptions(BasicJsonObject o) : base(o) { }

        public CustomCommands getCommands()
        {
            if (isItemObject("Commands"))
            {
                return new CustomCommands(getItemObject("Commands"));
            }
            else
            {
                return new CustomCommands();
            }
        }
        public void setCommands(CustomCommands value)
        {
            setItemObject("Commands", value);
        }

        public DataFeatureInfo getFeatures()
        {
            return new DataFeatureInfo(getItemObject("Features"));
        }
        public void setFeatures(DataFeatureInfo value)
        {
            setItemObject("Features", value);
        }

    }

    /// <summary>
    /// The default constructor sets the connector type to CustomWeb.
    /// </summary>
    public class CustomWebConfig : ConfigProcessManager
    {
        public CustomWebConfig() : base(HPCConnectorType.CustomWeb) { }
        public CustomWebConfig(CustomWebConfig o) : base(o) { }
        public CustomWebConfig(JsonObject o) : base(o) { }
        public CustomWebConfig(ConfigProcessManager o) : base(o) { }
        public CustomWebConfig(BasicJsonObject o) : base(o) { }

        public CustomWebOptions getOptions()
        {
            return new CustomWebOptions(getItemObject("Options"));
        }
        public void setOptions(CustomWebOptions value)
        {
            setItemObject("Options", value);
        }
    }

    /// <summary>
    /// Has no keys of its own and carries whatever JSON it is given.
    /// </summary>
    public class EmbeddedQueueOptions : BasicJsonObject
    {
        public EmbeddedQueueOptions() : base() { }
        public EmbeddedQueueOptions(EmbeddedQueueOptions o) : base(o) { }
        public EmbeddedQueueOptions(JsonObject o) : base(o) { }
        public EmbeddedQueueOptions(BasicJsonObject o) : base(o) { }
    }

    public class EmbeddedQueueConfig : ConfigJobRegistry
    {
        public EmbeddedQueueConfig() : base(HPCConnectorType.EmbeddedQueue) { }
        public EmbeddedQueueConfig(EmbeddedQueueConfig o) : base(o) { }
        public EmbeddedQueueConfig(JsonObject o) : base(o) { }
        public EmbeddedQueueConfig(ConfigJobRegistry o) : base(o) { }
        public EmbeddedQueueConfig(BasicJsonObject o) : base(o) { }

        public EmbeddedQueueOptions getOptions()
        {
            return new EmbeddedQueueOptions(getItemObject("Options"));
        }
        public void setOptions(EmbeddedQueueOptions value)
        {
            setItemObject("Options", value);
        }
    }

    /// <summary>
    /// Connection kinds. The text form written by the helper below is what is stored, so renaming a
    /// member changes the stored value.
    /// </summary>
    public enum HPCConnectorConnectionType
    {
        Unknown = -1,
        LocalProcess,
        LocalServer,
        RemoteSSHProcess,
        RemoteThirdPartyProcess,
        RemoteTCPServer,
        RemoteServer,
    };

    public class HPCConnectorConnectionType_Helper
    {
        public static String toString(HPCConnectorConnectionType value)
        {
            switch (value)
            {
                case HPCConnectorConnectionType.Unknown: return "Unknown";
                case HPCConnectorConnectionType.LocalProcess: return "LocalProcess";
                case HPCConnectorConnectionType.LocalServer: return "LocalServer";
                case HPCConnectorConnectionType.RemoteSSHProcess: return "RemoteSSHProcess";
                case HPCConnectorConnectionType.RemoteThirdPartyProcess: return "RemoteThirdPartyProcess";
                case HPCConnectorConnectionType.RemoteTCPServer: return "RemoteTCPServer";
                case HPCConnectorConnectionType.RemoteServer: return "RemoteServer";
                default: return "";
            }
        }
        /// <summary>
        /// An unknown or missing string returns defaultValue, which is Unknown unless the caller
        /// passes another default.
        /// </summary>
        public static HPCConnectorConnectionType fromString(String str, HPCConnectorConnectionType defaultValue = HPCConnectorConnectionType.Unknown)
        {
            if (str == "Unknown") return HPCConnectorConnectionType.Unknown;
            if (str == "LocalProcess") return HPCConnectorConnectionType.LocalProcess;
            if (str == "LocalServer") return HPCConnectorConnectionType.LocalServer;
            if (str == "RemoteSSHProcess") return HPCConnectorConnectionType.RemoteSSHProcess;
            if (str == "RemoteThirdPartyProcess") return HPCConnectorConnectionType.RemoteThirdPartyProcess;
            if (str == "RemoteTCPServer") return HPCConnectorConnectionType.RemoteTCPServer;
            if (str == "RemoteServer") return HPCConnectorConnectionType.RemoteServer;
            return defaultValue;
        }
    }

    /// <summary>
    /// File access modes. The text form is what is stored in the config.
    /// </summary>
    public enum RemoteFileAccess
    {
        Unknown = -1,
        Auto,
        Direct,
        FileSystem,
        SFTP,
        HPCConnector
    };

    public class RemoteFileAccess_Helper
    {
        public static String toString(RemoteFileAccess value)
        {
            switch (value)
            {
                case RemoteFileAccess.Unknown: return "Unknown";
                case RemoteFileAccess.Auto: return "Auto";
                case RemoteFileAccess.Direct: return "Direct";
                case RemoteFileAccess.FileSystem: return "FileSystem";
                case RemoteFileAccess.SFTP: return "SFTP";
                case RemoteFileAccess.HPCConnector: return "HPCConnector";
                default: return "";
            }
        }
        /// <summary>
        /// Exact, case-sensitive match against the stored text. Anything else returns defaultValue.
        /// </summary>
        public static RemoteFileAccess fromString(String str, RemoteFileAccess defaultValue = RemoteFileAccess.Unknown)
        {
            if (str == "Unknown") return RemoteFileAccess.Unknown;
            if (str == "Auto") return RemoteFileAccess.Auto;
            if (str == "Direct") return RemoteFileAccess.Direct;
            if (str == "FileSystem") return RemoteFileAccess.FileSystem;
            if (str == "SFTP") return RemoteFileAccess.SFTP;
            if (str == "HPCConnector") return RemoteFileAccess.HPCConnector;
            return defaultValue;
        }
    }

    /// <summary>
    /// Connection settings for the HPCConnector type. Missing string keys read back as "".
    /// </summary>
    public class HPCConnectorOptions : BasicJsonObject
    {
        public HPCConnectorOptions() : base() { }
        public HPCConnectorOptions(HPCConnectorOptions o) : base(o) { }
        public HPCConnectorOptions(JsonObject o) : base(o) { }
        public HPCConnectorOptions(BasicJsonObject o) : base(o) { }

        public HPCConnectorConnectionType getConnectionType()
        {
            return HPCConnectorConnectionType_Helper.fromString(getItemString("ConnectionType", ""));
        }
        public void setConnectionType(HPCConnectorConnectionType value)
        {
            setItemString("ConnectionType", HPCConnectorConnectionType_Helper.toString(value));
        }

        /// <summary>
        /// A missing or unrecognised value reads as Auto, not Unknown, unlike ConnectionType. An
        /// explicit "Unknown" still reads as Unknown.
        /// </summary>
        public RemoteFileAccess getRemoteFileAccess()
        {
            return RemoteFileAccess_Helper.fromString(getItemString("RemoteFileAccess", ""), RemoteFileAccess.Auto);
        }
        public void setRemoteFileAccess(RemoteFileAccess value)
        {
            setItemString("RemoteFileAccess", RemoteFileAccess_Helper.toString(value));
        }

        public String getLocalServer()
        {
            return getItemString("LocalServer", "");
        }
        public void setLocalServer(String value)
        {
            setItemString("LocalServer", value);
        }
        /// <summary>
        /// Wraps "RemoteServer" with no presence check. The same applies to SSH below.
        /// </summary>
        public DataServerInfo getRemoteServer()
        {
            return new DataServerInfo(getItemObject("RemoteServer"));
        }
        public void setRemoteServer(DataServerInfo value)
        {
            setItemObject("RemoteServer", value);
        }
        public String getCommandLine()
        {
            return getItemString("CommandLine", "");
        }
        public void setCommandLine(String value)
        {
            setItemString("CommandLine", value);
        }
        public String getThirdPartyCommandLine()
        {
            return getItemString("ThirdPartyCommandLine", "");
        }
        public void setThirdPartyCommandLine(String value)
        {
            setItemString("ThirdPartyCommandLine", value);
        }
        public SSHConnectionOptions getSSH()
        {
            return new SSHConnectionOptions(getItemObject("SSH"));
        }
        public void setSSH(SSHConnectionOptions value)
        {
            setItemObject("SSH", value);
        }

    }

    /// <summary>
    /// Built on Config rather than ConfigJobRegistry. The default constructor sets the HPCConnector
    /// type.
    /// </summary>
    public class HPCConnectorConfig : Config
    {
        public HPCConnectorConfig() : base(HPCConnectorType.HPCConnector) { }
        public HPCConnectorConfig(HPCConnectorConfig o) : base(o) { }
        public HPCConnectorConfig(JsonObject o) : base(o) { }
        public HPCConnectorConfig(Config o) : base(o) { }
        public HPCConnectorConfig(BasicJsonObject o) : base(o) { }

        public HPCConnectorOptions getOptions()
        {
            return new HPCConnectorOptions(getItemObject("Options"));
        }
        public void setOptions(HPCConnectorOptions value)
        {
            setItemObject("Options", value);
        }
    }
}
