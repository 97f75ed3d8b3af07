/*
 * Maps the job file kinds to and from their wire names, and defines the payloads for creating a
 * file in job storage. DataJobFileId_Helper pairs each of the eight listed kinds with a name
 * string, and the JobFileId accessors elsewhere use it to store a kind as text. The create request
 * names the job through an optional JobId and an optional OriginalModel, gives a file Name, and
 * carries the file contents as base64 text in Data. The reply returns an optional FileId.
 */
using InterProcess.Types;
using System;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataJobFileId_Helper {

    /// <summary>
    /// Converts a kind to its wire name. A value outside the eight named cases, such as one cast
    /// from an integer, yields an empty string, which fromString then maps back to its default.
    /// </summary>
    public static string toString(DataJobFileId value)
    {
      switch (value)
      {
        case DataJobFileId.Unknown:
          return "Unknown";
        case DataJobFileId.MetaDataFile:
          return "MetaDataFile";
        case DataJobFileId.InputModelFile:
          return "InputModelFile";
        case DataJobFileId.OutputModelFile:
          return "OutputModelFile";
        case DataJobFileId.CancelFile:
          return "CancelFile";
        case DataJobFileId.CFDProgressFile:
          return "CFDProgressFile";
        case DataJobFileId.ExitCodeFile:
          return "ExitCodeFile";
        case DataJobFileId.CheckPointInfoFile:
          return "CheckPointInfoFile";
        default:
          return "";
      }
    }

    /// <summary>
    /// Compares str against each name exactly and case-sensitively and returns the first match.
    /// Anything else, including null, the empty string or a differently cased name, returns
    /// defaultValue. For example, "ExitCodeFile" gives ExitCodeFile, while "exitcodefile" gives
    /// Unknown.
    /// </summary>
    public static  DataJobFileId fromString(string str, DataJobFileId defaultValue = DataJobFileId.Unknown)
    {
      if (str == "Unknown")
      {
        return DataJobFileId.Unknown;
      }
      if (str == "MetaDataFile")
      {
        return DataJobFileId.MetaDataFile;
      }
      if (str == "InputModelFile")
      {
        return DataJobFileId.InputModelFile;
      }
      if (str == "OutputModelFile")
      {
        return DataJobFileId.OutputModelFile;
      }
      if (str == "CancelFile")
      {
        return DataJobFileId.CancelFile;
      }
      if (str == "CFDProgressFile")
      {
        return DataJobFileId.CFDProgressFile;
      }
      if (str == "ExitCodeFile")
      {
        return DataJobFileId.ExitCodeFile;
      }
      if (str == "CheckPointInfoFile")
      {
        return DataJobFileId.CheckPointInfoFile;
      }
      return defaultValue;
    }
  }

  public class QueueJobStorageFileCreateRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileCreateRequestData()
    {
    }

    public QueueJobStorageFileCreateRequestData(QueueJobStorageFileCreateRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileCreateRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileCreateRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileCreateRequestData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getJobId()
    {
      if (isItemString("JobId"))
      {
        return new SimpleOptional<string>(getItemString("JobId", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setJobId(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("JobId", value.Value);
      }
      else
      {
        removeItem("JobId");
      }
    }

    public SimpleOptional<DataModelInfo> getOriginalModel()
    {
      if (isItemObject("OriginalModel"))
      {
        return new SimpleOptional<DataModelInfo>(new DataModelInfo(getItemObject("OriginalModel")));
      }
      return new SimpleOptional<DataModelInfo>();
    }

    public void setOriginalModel(SimpleOptional<DataModelInfo> value)
    {
      if (value)
      {
        setItemObject("OriginalModel", value.Value);
      }
      else
      {
        removeItem("OriginalModel");
      }
    }

    public string getName()
    {
      return getItemString("Name", "");
    }

    public void setName(string value)
    {
      setItemString("Name", value);
    }

    /// <summary>
    /// A missing Data item reads as an empty string and decodes to a zero-length array; a stored
    /// value that is not valid base64 makes Convert.FromBase64String throw a FormatException.
    /// </summary>
    public byte[] getData()
    {
      return Convert.FromBase64String(getItemString("Data", ""));
    }

    public void setData(byte[] value)
    {
      // The bytes are stored as base64 text, which makes the payload about a third larger: every 3
      // bytes become 4 characters, so 300 bytes become 400. A null array makes
      // Convert.ToBase64String throw.
      setItemString("Data", Convert.ToBase64String(value));
    }
  }

  public class QueueJobStorageFileCreateReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileCreateReplyData()
    {
    }

    public QueueJobStorageFileCreateReplyData(QueueJobStorageFileCreateReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileCreateReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileCreateReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileCreateReplyData(BasicJsonObject o) : base(o)
    {
    }

    public SimpleOptional<string> getFileId()
    {
      if (isItemString("FileId"))
      {
        return new SimpleOptional<string>(getItemString("FileId", ""));
      }
      return new SimpleOptional<string>();
    }

    public void setFileId(SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("FileId", value.Value);
      }
      else
      {
        removeItem("FileId");
      }
    }
  }
} // DrataTec.HPCConnector
