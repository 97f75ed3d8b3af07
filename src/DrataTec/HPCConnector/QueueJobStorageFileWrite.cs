/*
 * Request and reply payloads for writing bytes to a job storage file named by its id. The request
 * holds a FileId, an Append flag and the bytes as base64 text, and the reply reports a Success
 * flag.
 */
using InterProcess.Types;
using System;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class QueueJobStorageFileWriteRequestData : InterProcess.MessageCommandRequestData
  {

    public QueueJobStorageFileWriteRequestData()
    {
    }

    public QueueJobStorageFileWriteRequestData(QueueJobStorageFileWriteRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileWriteRequestData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileWriteRequestData(InterProcess.MessageCommandRequestData o) : base(o)
    {
    }

    public QueueJobStorageFileWriteRequestData(BasicJsonObject o) : base(o)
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

    public bool getAppend()
    {
      // Append is false unless it was set, so a request that never calls setAppend carries a false
      // flag.
      return getItemBool("Append", false);
    }

    public void setAppend(bool value)
    {
      setItemBool("Append", value);
    }

    public byte[] getData()
    {
      // An unset Data item decodes to an empty array rather than failing, while a string that is
      // not valid base64 makes Convert.FromBase64String throw a FormatException.
      return Convert.FromBase64String(getItemString("Data", ""));
    }

    public void setData(byte[] value)
    {
      setItemString("Data", Convert.ToBase64String(value));
    }
  }

  public class QueueJobStorageFileWriteReplyData : InterProcess.MessageCommandReplyData
  {

    public QueueJobStorageFileWriteReplyData()
    {
    }

    public QueueJobStorageFileWriteReplyData(QueueJobStorageFileWriteReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileWriteReplyData(JsonObject o) : base(o)
    {
    }

    public QueueJobStorageFileWriteReplyData(InterProcess.MessageCommandReplyData o) : base(o)
    {
    }

    public QueueJobStorageFileWriteReplyData(BasicJsonObject o) : base(o)
    {
    }

    public bool getSuccess()
    {
      // Success reads as false both when the item holds false and when it is missing.
      return getItemBool("Success", false);
    }

    public void setSuccess(bool value)
    {
      setItemBool("Success", value);
    }
  }
} // DrataTec.HPCConnector
