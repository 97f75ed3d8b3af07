/*
 * Defines the JSON-backed data classes a Meldafen connector exchanges: command requests and
 * replies, connector options, and Meldafen-specific extensions of job submit, project, priority,
 * sub-queue and queue option objects. Every class wraps a key/value object through an InterProcess
 * base class and exposes typed get/set pairs that each read or write one named item, so all state
 * lives in that underlying object and the accessors impose no call order. Getters supply a
 * fallback value, or an empty SimpleOptional, when an item is absent, and optional setters remove
 * the item when given an empty optional. Nested settings such as SSH, fast file transfer and
 * service level definitions are stored as sub-objects and wrapped in a new typed object on each
 * read. Command ids and enum values travel as strings converted by helper classes.
 */
using InterProcess.Interface;
using InterProcess.Types;
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks.Dataflow;

namespace DrataTec.HPCConnector
{
  /// <summary>
  /// Converts MeldafenCommandId to and from the names carried in messages; the two methods use the
  /// same spellings, so a round trip keeps any listed value.
  /// </summary>
  public class MeldafenCommandId_Helper
  {
    /// <summary>
    /// Produces the wire name for a command id with a switch over the seven listed values; each
    /// returned spelling is exactly the literal that fromString compares against.
    /// </summary>
    public static string toString(MeldafenCommandId value)
    {
      switch (value)
      {
        case MeldafenCommandId.Unknown:
          return "Unknown";
        case MeldafenCommandId.Initialize:
          return "Initialize";
        case MeldafenCommandId.Terminate:
          return "Terminate";
        case MeldafenCommandId.CanDownload:
          return "CanDownload";
        case MeldafenCommandId.Download:
          return "Download";
        case MeldafenCommandId.CanUpload:
          return "CanUpload";
        case MeldafenCommandId.Upload:
          return "Upload";
        default:
          // Any id outside the listed cases, such as a value cast from an unlisted integer, yields
          // an empty string; fed back to fromString, that empty string matches no branch and comes
          // back as the caller's default.
          return "";
      }
    }
    /// <summary>
    /// Compares with C# string equality, which is ordinal and case-sensitive, so "download" or
    /// "Download " match nothing; a null argument also fails every comparison and falls through to
    /// the default.
    /// </summary>
    public static MeldafenCommandId fromString(string str, MeldafenCommandId defaultValue = MeldafenCommandId.Unknown)
    {
      if (str == "Unknown")
      {
        return MeldafenCommandId.Unknown;
      }
      else if (str == "Initialize")
      {
        return MeldafenCommandId.Initialize;
      }
      else if (str == "Terminate")
      {
        return MeldafenCommandId.Terminate;
      }
      else if (str == "CanDownload")
      {
        return MeldafenCommandId.CanDownload;
      }
      else if (str == "Download")
      {
        return MeldafenCommandId.Download;
      }
      else if (str == "CanUpload")
      {
        return MeldafenCommandId.CanUpload;
      }
      else if (str == "Upload")
      {
        return MeldafenCommandId.Upload;
      }
      // Because the literal "Unknown" is matched explicitly above, a caller passing another
      // defaultValue can tell a message that named Unknown from one with an unrecognized name:
      // fromString("Unknown", Download) gives Unknown, while fromString("Other", Download) gives
      // Download.
      return defaultValue;
    }
  }
  /// <summary>
  /// Base request for all Meldafen commands; adds no items of its own and exists so the per-command
  /// requests share one type.
  /// </summary>
  public class MeldafenDataRequest : InterProcess.MessageCommandRequestData
  {
    public MeldafenDataRequest() : base()
    {
    }
    public MeldafenDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    /// <summary>
    /// Taking the generic command request type lets data received as plain
    /// MessageCommandRequestData be viewed as a Meldafen request; the per-command classes below in
    /// turn accept this type, so a generic request can be narrowed in two steps.
    /// </summary>
    public MeldafenDataRequest(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }
    public MeldafenDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  }
  /// <summary>
  /// Base reply for all Meldafen commands; like the request it only forwards construction to its
  /// parent.
  /// </summary>
  public class MeldafenDataReply : InterProcess.MessageCommandReplyData
  {
    public MeldafenDataReply() : base()
    {
    }
    public MeldafenDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    /// <summary>
    /// Mirrors the request side: a generic command reply can be wrapped here and then handed to a
    /// per-command reply constructor.
    /// </summary>
    public MeldafenDataReply(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }
    public MeldafenDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  }
  /// <summary>
  /// Request for the Initialize command; besides the base data it holds one string item, the API
  /// key.
  /// </summary>
  public class MeldafenInitializeDataRequest : MeldafenDataRequest
  {
    public MeldafenInitializeDataRequest() : base()
    {
    }
    public MeldafenInitializeDataRequest(MeldafenInitializeDataRequest o) : base(o)
    {
    }
    public MeldafenInitializeDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenInitializeDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenInitializeDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getAPIKey()
    {
      // Falls back to an empty string when no APIKey item is present, so a missing key and one set
      // to empty read the same.
      return getItemString("APIKey", "");
    }
    public void setAPIKey(string value)
    {
      setItemString("APIKey", value);
    }
  }
  /// <summary>
  /// Reply to Initialize; it defines no items beyond those of the base reply, as do both Terminate
  /// classes below.
  /// </summary>
  public class MeldafenInitializeDataReply : MeldafenDataReply
  {
    public MeldafenInitializeDataReply() : base()
    {
    }
    public MeldafenInitializeDataReply(MeldafenInitializeDataReply o) : base(o)
    {
    }
    public MeldafenInitializeDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenInitializeDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenInitializeDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  }
  public class MeldafenTerminateDataRequest : MeldafenDataRequest
  {
    public MeldafenTerminateDataRequest() : base()
    {
    }
    public MeldafenTerminateDataRequest(MeldafenTerminateDataRequest o) : base(o)
    {
    }
    public MeldafenTerminateDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenTerminateDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenTerminateDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  }
  public class MeldafenTerminateDataReply : MeldafenDataReply
  {
    public MeldafenTerminateDataReply() : base()
    {
    }
    public MeldafenTerminateDataReply(MeldafenTerminateDataReply o) : base(o)
    {
    }
    public MeldafenTerminateDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenTerminateDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenTerminateDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  }
  /// <summary>
  /// Request for the Download command: the file id to fetch, the target path, an optional expected
  /// size and two concurrency settings.
  /// </summary>
  public class MeldafenDownloadDataRequest : MeldafenDataRequest
  {
    public MeldafenDownloadDataRequest() : base()
    {
    }
    public MeldafenDownloadDataRequest(MeldafenDownloadDataRequest o) : base(o)
    {
    }
    public MeldafenDownloadDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDownloadDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenDownloadDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getFileId()
    {
      return getItemString("FileId", "");
    }
    public void setFileId(string value)
    {
      setItemString("FileId", value);
    }
    public string getTargetFilePath()
    {
      return getItemString("TargetFilePath", "");
    }
    public void setTargetFilePath(string value)
    {
      setItemString("TargetFilePath", value);
    }
    /// <summary>
    /// Returns a present optional only when isItemUInt64 accepts the item; otherwise the optional
    /// is empty rather than holding zero, so an expected size of 0 stays distinguishable from no
    /// size at all.
    /// </summary>
    public InterProcess.Types.SimpleOptional<ulong> getExpectedFileSize()
    {
      if (isItemUInt64("ExpectedFileSize"))
      {
        return new InterProcess.Types.SimpleOptional<ulong>(getItemUInt64("ExpectedFileSize", 0));
      }
      return new InterProcess.Types.SimpleOptional<ulong>();
    }
    public void setExpectedFileSize(InterProcess.Types.SimpleOptional<ulong> value)
    {
      // The optional converts to true only when it holds a value: passing new
      // SimpleOptional<ulong>(0) stores 0, while an empty optional takes the else branch.
      if (value)
      {
        setItemUInt64("ExpectedFileSize", value.Value);
      }
      else
      {
        // Removing the item rather than writing a placeholder makes the next getExpectedFileSize
        // call return an empty optional.
        removeItem("ExpectedFileSize");
      }
    }
    public int getTransferConcurrency()
    {
      // Both concurrency getters fall back to 10 when the item is missing; nothing here bounds the
      // value, so zero or negative numbers pass through unchanged.
      return getItemInt32("TransferConcurrency", 10);
    }
    public void setTransferConcurrency(int value)
    {
      setItemInt32("TransferConcurrency", value);
    }
    public int getCryptoConcurrency()
    {
      return getItemInt32("CryptoConcurrency", 10);
    }
    public void setCryptoConcurrency(int value)
    {
      setItemInt32("CryptoConcurrency", value);
    }
  }
  /// <summary>
  /// Reply to Download; it returns the target file path as a string item.
  /// </summary>
  public class MeldafenDownloadDataReply : MeldafenDataReply
  {
    public MeldafenDownloadDataReply() : base()
    {
    }
    public MeldafenDownloadDataReply(MeldafenDownloadDataReply o) : base(o)
    {
    }
    public MeldafenDownloadDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDownloadDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenDownloadDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getTargetFilePath()
    {
      return getItemString("TargetFilePath", "");
    }
    public void setTargetFilePath(string value)
    {
      setItemString("TargetFilePath", value);
    }
  }
  /// <summary>
  /// Request for CanDownload, carrying only the file id to check.
  /// </summary>
  public class MeldafenCanDownloadDataRequest : MeldafenDataRequest
  {
    public MeldafenCanDownloadDataRequest() : base()
    {
    }
    public MeldafenCanDownloadDataRequest(MeldafenCanDownloadDataRequest o) : base(o)
    {
    }
    public MeldafenCanDownloadDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenCanDownloadDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenCanDownloadDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getFileId()
    {
      return getItemString("FileId", "");
    }
    public void setFileId(string value)
    {
      setItemString("FileId", value);
    }
  }
  public class MeldafenCanDownloadDataReply : MeldafenDataReply
  {
    public MeldafenCanDownloadDataReply() : base()
    {
    }
    public MeldafenCanDownloadDataReply(MeldafenCanDownloadDataReply o) : base(o)
    {
    }
    public MeldafenCanDownloadDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenCanDownloadDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenCanDownloadDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public bool getSuccess()
    {
      // Defaults to false, so a reply whose Success item was never set reads as unsuccessful.
      return getItemBool("Success", false);
    }
    public void setSuccess(bool value)
    {
      setItemBool("Success", value);
    }
  }
  /// <summary>
  /// Request for Upload: the local file path plus the same two concurrency settings as Download,
  /// each defaulting to 10.
  /// </summary>
  public class MeldafenUploadDataRequest : MeldafenDataRequest
  {
    public MeldafenUploadDataRequest() : base()
    {
    }
    public MeldafenUploadDataRequest(MeldafenUploadDataRequest o) : base(o)
    {
    }
    public MeldafenUploadDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenUploadDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenUploadDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getFilePath()
    {
      return getItemString("FilePath", "");
    }
    public void setFilePath(string value)
    {
      setItemString("FilePath", value);
    }
    public int getTransferConcurrency()
    {
      return getItemInt32("TransferConcurrency", 10);
    }
    public void setTransferConcurrency(int value)
    {
      setItemInt32("TransferConcurrency", value);
    }
    public int getCryptoConcurrency()
    {
      return getItemInt32("CryptoConcurrency", 10);
    }
    public void setCryptoConcurrency(int value)
    {
      setItemInt32("CryptoConcurrency", value);
    }
  }
  public class MeldafenUploadDataReply : MeldafenDataReply
  {
    public MeldafenUploadDataReply() : base()
    {
    }
    public MeldafenUploadDataReply(MeldafenUploadDataReply o) : base(o)
    {
    }
    public MeldafenUploadDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenUploadDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenUploadDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    /// <summary>
    /// Uses the same FileId item name that the Download and CanDownload requests read.
    /// </summary>
    public string getFileId()
    {
      return getItemString("FileId", "");
    }
    public void setFileId(string value)
    {
      setItemString("FileId", value);
    }
  }
  /// <summary>
  /// Request for CanUpload, carrying only the file path; its reply reports through a Success flag
  /// that likewise defaults to false.
  /// </summary>
  public class MeldafenCanUploadDataRequest : MeldafenDataRequest
  {
    public MeldafenCanUploadDataRequest() : base()
    {
    }
    public MeldafenCanUploadDataRequest(MeldafenCanUploadDataRequest o) : base(o)
    {
    }
    public MeldafenCanUploadDataRequest(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenCanUploadDataRequest(MeldafenDataRequest o) : base(o)
    {
    }
    public MeldafenCanUploadDataRequest(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getFilePath()
    {
      return getItemString("FilePath", "");
    }
    public void setFilePath(string value)
    {
      setItemString("FilePath", value);
    }
  }
  public class MeldafenCanUploadDataReply : MeldafenDataReply
  {
    public MeldafenCanUploadDataReply() : base()
    {
    }
    public MeldafenCanUploadDataReply(MeldafenCanUploadDataReply o) : base(o)
    {
    }
    public MeldafenCanUploadDataReply(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenCanUploadDataReply(MeldafenDataReply o) : base(o)
    {
    }
    public MeldafenCanUploadDataReply(InterProcess.Types.BasicJsonObject o) : base(o)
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
  /// SSH settings nested in MeldafenOptions: an enable flag, the authentication method and key
  /// material, all stored as items of this object.
  /// </summary>
  public class MeldafenSSHOptions : InterProcess.Types.BasicJsonObject
  {
    public MeldafenSSHOptions() : base()
    {
    }
    public MeldafenSSHOptions(MeldafenSSHOptions o) : base(o)
    {
    }
    public MeldafenSSHOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenSSHOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public bool getEnabled()
    {
      // SSH is off unless Enabled is set, since a missing item reads as false.
      return getItemBool("Enabled", false);
    }
    public void setEnabled(bool value)
    {
      setItemBool("Enabled", value);
    }
    public SSHAuthenticationMethod getAuthentication()
    {
      // The method is stored by name; the stored string, or an empty string when absent, is handed
      // to the helper with DefaultPrivateKeys as its default value.
      return SSHAuthenticationMethod_Helper.fromString(getItemString("Authentication", ""), SSHAuthenticationMethod.DefaultPrivateKeys);
    }
    public void setAuthentication(SSHAuthenticationMethod value)
    {
      // Writes the helper's name for the value, so the stored form is a string, not a number.
      setItemString("Authentication", SSHAuthenticationMethod_Helper.toString(value));
    }
    public string getPrivateKeyFile()
    {
      // The key file path and the inline key are separate string items and both may be set at
      // once; each reads as empty when absent.
      return getItemString("PrivateKeyFile", "");
    }
    public void setPrivateKeyFile(string value)
    {
      setItemString("PrivateKeyFile", value);
    }
    public string getPrivateKey()
    {
      return getItemString("PrivateKey", "");
    }
    public void setPrivateKey(string value)
    {
      setItemString("PrivateKey", value);
    }
    public string getKeyPhrase()
    {
      return getItemString("KeyPhrase", "");
    }
    public void setKeyPhrase(string value)
    {
      setItemString("KeyPhrase", value);
    }
  }
  /// <summary>
  /// One service level definition, holding only a nested runtime limits object.
  /// </summary>
  public class MeldafenServiceLevelDefinitionOption : InterProcess.Types.BasicJsonObject
  {
    public MeldafenServiceLevelDefinitionOption() : base()
    {
    }
    public MeldafenServiceLevelDefinitionOption(MeldafenServiceLevelDefinitionOption o) : base(o)
    {
    }
    public MeldafenServiceLevelDefinitionOption(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenServiceLevelDefinitionOption(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public DataRuntimeLimitsInfo getRunTimeLimits()
    {
      // Wraps the RunTimeLimits sub-object in a new DataRuntimeLimitsInfo on every call; unlike
      // getServiceLevelDefinitions in MeldafenOptions, it does not first check that the item is an
      // object.
      return new DataRuntimeLimitsInfo(getItemObject("RunTimeLimits"));
    }
    public void setRunTimeLimits(DataRuntimeLimitsInfo value)
    {
      setItemObject("RunTimeLimits", value);
    }
  }
  /// <summary>
  /// Map from caller-chosen keys to service level definitions, where each key is an item of this
  /// object and each value a nested object.
  /// </summary>
  public class MeldafenServiceLevelDefinitionOptions : InterProcess.Types.BasicJsonObject
  {
    public MeldafenServiceLevelDefinitionOptions() : base()
    {
    }
    public MeldafenServiceLevelDefinitionOptions(MeldafenServiceLevelDefinitionOptions o) : base(o)
    {
    }
    public MeldafenServiceLevelDefinitionOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenServiceLevelDefinitionOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    /// <summary>
    /// Copies the keys into a new list, so callers can add or remove map items while looping over
    /// the result.
    /// </summary>
    public List<string> allMapItemKeys()
    {
      var list = new List<string>();
      foreach (var elem in allItemKeys())
      {
        list.Add(elem);
      }
      return list;
    }
    /// <summary>
    /// Wraps each item as a definition in the order allItemKeys yields keys; the keys are not
    /// returned alongside, so use toMap when they are needed.
    /// </summary>
    public List<MeldafenServiceLevelDefinitionOption> allMapItems()
    {
      var list = new List<MeldafenServiceLevelDefinitionOption>();
      foreach (var elem in allItemKeys())
      {
        list.Add(new MeldafenServiceLevelDefinitionOption(getItemObject(elem)));
      }
      return list;
    }
    /// <summary>
    /// True for a key holding any kind of item, whereas getMapItem only yields a value for object
    /// items; for a key mapped to a plain string this returns true while getMapItem returns an
    /// empty optional.
    /// </summary>
    public bool isMapItem(string key)
    {
      return isItem(key);
    }
    public SimpleOptional<MeldafenServiceLevelDefinitionOption> getMapItem(string key)
    {
      if (isItemObject(key))
      {
        return new SimpleOptional<MeldafenServiceLevelDefinitionOption>(new MeldafenServiceLevelDefinitionOption(getItemObject(key)));
      }
      return new SimpleOptional<MeldafenServiceLevelDefinitionOption>();
    }
    public void setMapItem(string key, MeldafenServiceLevelDefinitionOption value)
    {
      setItemObject(key, value);
    }
    public void removeMapItem(string key)
    {
      removeItem(key);
    }
    /// <summary>
    /// Builds a new map object and copies each dictionary entry in with setMapItem; an empty
    /// dictionary gives an object with no items.
    /// </summary>
    public static MeldafenServiceLevelDefinitionOptions fromMap(Dictionary<string, MeldafenServiceLevelDefinitionOption> value)
    {
      var mapObject = new MeldafenServiceLevelDefinitionOptions();
      foreach (var elem in value)
      {
        mapObject.setMapItem(elem.Key, elem.Value);
      }
      return mapObject;
    }
    /// <summary>
    /// Reads each key through getMapItem and takes its Value, so it expects every item to be an
    /// object; the keys come from the copied list, and for a dictionary d, fromMap(d).toMap() holds
    /// the same keys as d.
    /// </summary>
    public Dictionary<string, MeldafenServiceLevelDefinitionOption> toMap()
    {
      var dictionary = new Dictionary<string, MeldafenServiceLevelDefinitionOption>();
      foreach (var elem in allMapItemKeys())
      {
        dictionary.Add(elem, getMapItem(elem).Value);
      }
      return dictionary;
    }
  }
  /// <summary>
  /// Fast file transfer settings nested in MeldafenOptions.
  /// </summary>
  public class MeldafenFastFileTransferOptions : InterProcess.Types.BasicJsonObject
  {
    public MeldafenFastFileTransferOptions() : base()
    {
    }
    public MeldafenFastFileTransferOptions(MeldafenFastFileTransferOptions o) : base(o)
    {
    }
    public MeldafenFastFileTransferOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenFastFileTransferOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public bool getEnabled()
    {
      // Unlike SSH, this feature is on by default: a missing Enabled item reads as true.
      return getItemBool("Enabled", true);
    }
    public void setEnabled(bool value)
    {
      setItemBool("Enabled", value);
    }
    public int getFileTransferConcurrency()
    {
      return getItemInt32("FileTransferConcurrency", 10);
    }
    public void setFileTransferConcurrency(int value)
    {
      setItemInt32("FileTransferConcurrency", value);
    }
    public int getCryptoConcurrency()
    {
      // The crypto default here is 5, not the 10 used by the per-request CryptoConcurrency
      // getters, so the two levels differ when both are left unset.
      return getItemInt32("CryptoConcurrency", 5);
    }
    public void setCryptoConcurrency(int value)
    {
      setItemInt32("CryptoConcurrency", value);
    }
  }
  /// <summary>
  /// Connector options stored under the Options item of MeldafenConfig: host, API key, core type
  /// caching, version override, and nested SSH, service level, fast transfer, license server and
  /// submit feature objects.
  /// </summary>
  public class MeldafenOptions : InterProcess.Types.BasicJsonObject
  {
    public MeldafenOptions() : base()
    {
    }
    public MeldafenOptions(MeldafenOptions o) : base(o)
    {
    }
    public MeldafenOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getHostName()
    {
      // Host name and API key both read as empty strings when absent.
      return getItemString("HostName", "");
    }
    public void setHostName(string value)
    {
      setItemString("HostName", value);
    }
    public string getAPIKey()
    {
      return getItemString("APIKey", "");
    }
    public void setAPIKey(string value)
    {
      setItemString("APIKey", value);
    }
    public bool getCachedCoreTypes()
    {
      return getItemBool("CachedCoreTypes", false);
    }
    public void setCachedCoreTypes(bool value)
    {
      setItemBool("CachedCoreTypes", value);
    }
    public long getCachedCoreTypesMaximumAge()
    {
      // Falls back to 86400 when the item is missing; the value is a 64-bit integer and nothing
      // here checks its range.
      return getItemInt64("CachedCoreTypesMaximumAge", 86400);
    }
    public void setCachedCoreTypesMaximumAge(long value)
    {
      setItemInt64("CachedCoreTypesMaximumAge", value);
    }
    public bool getAllowOverrideVersion()
    {
      return getItemBool("AllowOverrideVersion", false);
    }
    public void setAllowOverrideVersion(bool value)
    {
      setItemBool("AllowOverrideVersion", value);
    }
    /// <summary>
    /// Wraps the SSH sub-object directly, without the isItemObject check that
    /// getServiceLevelDefinitions makes; getMeldafenFastFileTransfer and getSubmitFeatures follow
    /// the same direct pattern.
    /// </summary>
    public MeldafenSSHOptions getSSH()
    {
      return new MeldafenSSHOptions(getItemObject("SSH"));
    }
    public void setSSH(MeldafenSSHOptions value)
    {
      setItemObject("SSH", value);
    }
    public MeldafenServiceLevelDefinitionOptions getServiceLevelDefinitions()
    {
      // Checks the item type first, so a missing or non-object ServiceLevelDefinitions item yields
      // a freshly constructed map object rather than wrapping whatever getItemObject returns.
      if (isItemObject("ServiceLevelDefinitions"))
      {
        return new MeldafenServiceLevelDefinitionOptions(getItemObject("ServiceLevelDefinitions"));
      }
      return new MeldafenServiceLevelDefinitionOptions();
    }
    public void setServiceLevelDefinitions(MeldafenServiceLevelDefinitionOptions value)
    {
      setItemObject("ServiceLevelDefinitions", value);
    }
    public MeldafenFastFileTransferOptions getMeldafenFastFileTransfer()
    {
      return new MeldafenFastFileTransferOptions(getItemObject("MeldafenFastFileTransfer"));
    }
    public void setMeldafenFastFileTransfer(MeldafenFastFileTransferOptions value)
    {
      setItemObject("MeldafenFastFileTransfer", value);
    }
    /// <summary>
    /// Present only when the item is an object; any other stored form reads as no default license
    /// server.
    /// </summary>
    public SimpleOptional<MeldafenDataCorporateLicenseServerInfo> getDefaultCorporateLicenseServer()
    {
      if (isItemObject("DefaultCorporateLicenseServer"))
      {
        return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>(new MeldafenDataCorporateLicenseServerInfo(getItemObject("DefaultCorporateLicenseServer")));
      }
      return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>();
    }
    public void setDefaultCorporateLicenseServer(SimpleOptional<MeldafenDataCorporateLicenseServerInfo> value)
    {
      // An empty optional removes the item, so getDefaultCorporateLicenseServer reports it absent
      // afterwards.
      if (value)
      {
        setItemObject("DefaultCorporateLicenseServer", value.Value);
      }
      else
      {
        removeItem("DefaultCorporateLicenseServer");
      }
    }
    public MeldafenSubmitFeatures getSubmitFeatures()
    {
      return new MeldafenSubmitFeatures(getItemObject("SubmitFeatures"));
    }
    public void setSubmitFeatures(MeldafenSubmitFeatures value)
    {
      setItemObject("SubmitFeatures", value);
    }
  }
  /// <summary>
  /// Connector configuration whose default constructor sets the connector type to Meldafen.
  /// </summary>
  public class MeldafenConfig : Config
  {
    public MeldafenConfig() : base(HPCConnectorType.Meldafen)
    {
    }
    /// <summary>
    /// Only the parameterless constructor fixes the connector type; this and the other copying
    /// constructors pass their source to Config and set no type themselves.
    /// </summary>
    public MeldafenConfig(MeldafenConfig o) : base(o)
    {
    }
    public MeldafenConfig(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenConfig(Config o) : base(o)
    {
    }
    public MeldafenConfig(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public MeldafenOptions getOptions()
    {
      // Wraps the Options sub-object as MeldafenOptions on each call, giving typed access to the
      // items stored there.
      return new MeldafenOptions(getItemObject("Options"));
    }
    public void setOptions(MeldafenOptions value)
    {
      setItemObject("Options", value);
    }
  }
  /// <summary>
  /// Meldafen additions to job submit options: which kind of license server to use and an optional
  /// corporate license server.
  /// </summary>
  public class MeldafenDataJobSubmitInfoOptions : DataJobSubmitInfoOptions
  {
    public MeldafenDataJobSubmitInfoOptions() : base()
    {
    }
    public MeldafenDataJobSubmitInfoOptions(MeldafenDataJobSubmitInfoOptions o) : base(o)
    {
    }
    public MeldafenDataJobSubmitInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDataJobSubmitInfoOptions(DataJobSubmitInfoOptions o) : base(o)
    {
    }
    public MeldafenDataJobSubmitInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public MeldafenLicenseServerType getMeldafenLicenseServerType()
    {
      // The type is stored by name; an empty or missing name goes to the helper with Unknown as
      // its default value.
      return MeldafenLicenseServerType_Helper.fromString(getItemString("MeldafenLicenseServerType", ""), MeldafenLicenseServerType.Unknown);
    }
    public void setMeldafenLicenseServerType(MeldafenLicenseServerType value)
    {
      setItemString("MeldafenLicenseServerType", MeldafenLicenseServerType_Helper.toString(value));
    }
    /// <summary>
    /// Same optional pattern as the default license server in MeldafenOptions: present only for an
    /// object item, and setting an empty optional removes the item.
    /// </summary>
    public SimpleOptional<MeldafenDataCorporateLicenseServerInfo> getCorporateLicenseServer()
    {
      if (isItemObject("CorporateLicenseServer"))
      {
        return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>(new MeldafenDataCorporateLicenseServerInfo(getItemObject("CorporateLicenseServer")));
      }
      return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>();
    }
    public void setCorporateLicenseServer(SimpleOptional<MeldafenDataCorporateLicenseServerInfo> value)
    {
      if (value)
      {
        setItemObject("CorporateLicenseServer", value.Value);
      }
      else
      {
        removeItem("CorporateLicenseServer");
      }
    }
  }
  /// <summary>
  /// Meldafen additions to project options: a list of budget names.
  /// </summary>
  public class MeldafenDataProjectInfoOptions : DataProjectInfoOptions
  {
    public MeldafenDataProjectInfoOptions() : base()
    {
    }
    public MeldafenDataProjectInfoOptions(MeldafenDataProjectInfoOptions o) : base(o)
    {
    }
    public MeldafenDataProjectInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDataProjectInfoOptions(DataProjectInfoOptions o) : base(o)
    {
    }
    public MeldafenDataProjectInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public List<string> getBudgets()
    {
      // Accepts two stored shapes, an array of strings or a single string read as a one-element
      // list; anything else, including no item, gives an empty list. For example "Budgets": "Team
      // A" reads as ["Team A"].
      if (isItemArray("Budgets"))
      {
        var array = getItemArray("Budgets");
        var list = new List<string>();
        for (var ctr = 0; ctr < array.size(); ctr++)
        {
          // Each element is read with an empty-string fallback, so the list always has one entry
          // per array element even when an element yields no string.
          list.Add(array.getItemString(ctr, ""));
        }
        return list;
      }
      else if (isItemString("Budgets"))
      {
        return new List<string>() { getItemString("Budgets", "") };
      }
      return new List<string>();
    }
    /// <summary>
    /// Always writes an array, even for a single budget, so a value written here reads back through
    /// the array branch of getBudgets; value must not be null, because its Count is read.
    /// </summary>
    public void setBudgets(List<string> value)
    {
      var newValue = new InterProcess.Types.BasicJsonArray();
      for (var i = 0; i < value.Count; i++)
      {
        // A placeholder slot is appended first so that setItemString has an existing index to
        // write into at position i.
        newValue.appendItem(new InterProcess.Types.BasicJsonValue());
        newValue.setItemString(i, value[i]);
      }
      // Stores the finished array under Budgets in one call; an empty list stores an empty array,
      // which getBudgets reads back as an empty list.
      setItemArray("Budgets", newValue);
    }
  }
  /// <summary>
  /// Meldafen additions to priority options: runtime limits, read without a prior type check just
  /// as in MeldafenServiceLevelDefinitionOption.
  /// </summary>
  public class MeldafenDataPriorityInfoOptions : DataPriorityInfoOptions
  {
    public MeldafenDataPriorityInfoOptions() : base()
    {
    }
    public MeldafenDataPriorityInfoOptions(MeldafenDataPriorityInfoOptions o) : base(o)
    {
    }
    public MeldafenDataPriorityInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDataPriorityInfoOptions(DataPriorityInfoOptions o) : base(o)
    {
    }
    public MeldafenDataPriorityInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public DataRuntimeLimitsInfo getRunTimeLimits()
    {
      return new DataRuntimeLimitsInfo(getItemObject("RunTimeLimits"));
    }
    public void setRunTimeLimits(DataRuntimeLimitsInfo value)
    {
      setItemObject("RunTimeLimits", value);
    }
  }
  /// <summary>
  /// Meldafen additions to sub-queue options describing processor, memory, interconnect and
  /// on-demand pricing figures.
  /// </summary>
  public class MeldafenDataSubQueueInfoOptions : DataSubQueueInfoOptions
  {
    public MeldafenDataSubQueueInfoOptions() : base()
    {
    }
    public MeldafenDataSubQueueInfoOptions(MeldafenDataSubQueueInfoOptions o) : base(o)
    {
    }
    public MeldafenDataSubQueueInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDataSubQueueInfoOptions(DataSubQueueInfoOptions o) : base(o)
    {
    }
    public MeldafenDataSubQueueInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    public string getProcessorInfo()
    {
      return getItemString("ProcessorInfo", "");
    }
    public void setProcessorInfo(string value)
    {
      setItemString("ProcessorInfo", value);
    }
    public double getProcessorBaseClockSpeed()
    {
      // Every numeric sub-queue item falls back to 0 when missing, so a stored 0 cannot be told
      // apart from an unset value; no units are fixed by this code.
      return getItemDouble("ProcessorBaseClockSpeed", 0);
    }
    public void setProcessorBaseClockSpeed(double value)
    {
      setItemDouble("ProcessorBaseClockSpeed", value);
    }
    public double getMemoryPerCore()
    {
      return getItemDouble("MemoryPerCore", 0);
    }
    public void setMemoryPerCore(double value)
    {
      setItemDouble("MemoryPerCore", value);
    }
    public double getInterconnectSpeedPerSecond()
    {
      return getItemDouble("InterconnectSpeedPerSecond", 0);
    }
    public void setInterconnectSpeedPerSecond(double value)
    {
      setItemDouble("InterconnectSpeedPerSecond", value);
    }
    public double getOnDemandEconomyPricePerCoreHour()
    {
      return getItemDouble("OnDemandEconomyPricePerCoreHour", 0);
    }
    public void setOnDemandEconomyPricePerCoreHour(double value)
    {
      setItemDouble("OnDemandEconomyPricePerCoreHour", value);
    }
    public double getOnDemandPriorityPricePerCoreHour()
    {
      return getItemDouble("OnDemandPriorityPricePerCoreHour", 0);
    }
    public void setOnDemandPriorityPricePerCoreHour(double value)
    {
      setItemDouble("OnDemandPriorityPricePerCoreHour", value);
    }
    /// <summary>
    /// Reads as false when the item is absent.
    /// </summary>
    public bool getOnDemandEconomyInBeta()
    {
      return getItemBool("OnDemandEconomyInBeta", false);
    }
    public void setOnDemandEconomyInBeta(bool value)
    {
      setItemBool("OnDemandEconomyInBeta", value);
    }
  }
  /// <summary>
  /// Queue options with the optional default license server, submit features and the Meldafen
  /// version string.
  /// </summary>
  public class MeldafenDataQueueInfoOptions : DataQueueInfoOptions
  {
    public MeldafenDataQueueInfoOptions() : base()
    {
    }
    public MeldafenDataQueueInfoOptions(MeldafenDataQueueInfoOptions o) : base(o)
    {
    }
    public MeldafenDataQueueInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o)
    {
    }
    public MeldafenDataQueueInfoOptions(DataQueueInfoOptions o) : base(o)
    {
    }
    public MeldafenDataQueueInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
    /// <summary>
    /// Uses the same item name and optional pattern as the matching pair on MeldafenOptions.
    /// </summary>
    public SimpleOptional<MeldafenDataCorporateLicenseServerInfo> getDefaultCorporateLicenseServer()
    {
      if (isItemObject("DefaultCorporateLicenseServer"))
      {
        return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>(new MeldafenDataCorporateLicenseServerInfo(getItemObject("DefaultCorporateLicenseServer")));
      }
      return new SimpleOptional<MeldafenDataCorporateLicenseServerInfo>();
    }
    public void setDefaultCorporateLicenseServer(SimpleOptional<MeldafenDataCorporateLicenseServerInfo> value)
    {
      if (value)
      {
        setItemObject("DefaultCorporateLicenseServer", value.Value);
      }
      else
      {
        removeItem("DefaultCorporateLicenseServer");
      }
    }
    public MeldafenSubmitFeatures getSubmitFeatures()
    {
      // Wraps SubmitFeatures on each call without a type check, as
      // MeldafenOptions.getSubmitFeatures does.
      return new MeldafenSubmitFeatures(getItemObject("SubmitFeatures"));
    }
    public void setSubmitFeatures(MeldafenSubmitFeatures value)
    {
      setItemObject("SubmitFeatures", value);
    }
    public string getMeldafenVersion()
    {
      // The version is kept as a plain string that reads as empty when absent; nothing here parses
      // or compares it.
      return getItemString("MeldafenVersion", "");
    }
    public void setMeldafenVersion(string value)
    {
      setItemString("MeldafenVersion", value);
    }
  }
}
