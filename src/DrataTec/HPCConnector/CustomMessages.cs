using InterProcess.Types;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Command form of the add request. It adds no keys, so it carries exactly the JSON layout of
    /// CustomQueueJobAddRequestData and either type can be built from the other.
    /// </summary>
    public class CustomQueueJobAddCommandRequestData : CustomQueueJobAddRequestData
    {
        public CustomQueueJobAddCommandRequestData() : base()  { }
        public CustomQueueJobAddCommandRequestData(CustomQueueJobAddCommandRequestData o) : base(o) { }
        public CustomQueueJobAddCommandRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobAddCommandRequestData(CustomQueueJobAddRequestData o) : base(o) { }
        public CustomQueueJobAddCommandRequestData(BasicJsonObject o) : base(o) { }
    }

    /// <summary>
    /// Reply to the add command. SubmitCommand is optional: the key is either an object or absent.
    /// </summary>
    public class CustomQueueJobAddCommandReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobAddCommandReplyData() : base()  { }
        public CustomQueueJobAddCommandReplyData(CustomQueueJobAddCommandReplyData o) : base(o) { }
        public CustomQueueJobAddCommandReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobAddCommandReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobAddCommandReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Returns an empty optional unless "SubmitCommand" holds a JSON object. A key present with
        /// a string, number or null is treated the same as a missing key.
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand()
        {
            if (isItemObject("SubmitCommand"))
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand")));
            }
            else
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>();
            }
        }
        /// <summary>
        /// An empty optional removes the key rather than writing null, so getSubmitCommand sees it
        /// as absent afterwards.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value)
        {
            if (value)
            {
                setItemObject("SubmitCommand", value.Value);
            }
            else
            {
                removeItem("SubmitCommand");
            }
        }

    }

    /// <summary>
    /// Request that continues an add for an existing JobId. Missing string keys read back as "" and
    /// a missing SubmitJob reads back as false.
    /// </summary>
    public class CustomQueueJobAddContinueRequestData : InterProcess.MessageCommandRequestData
    {
        public CustomQueueJobAddContinueRequestData() : base()  { }
        public CustomQueueJobAddContinueRequestData(CustomQueueJobAddContinueRequestData o) : base(o) { }
        public CustomQueueJobAddContinueRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobAddContinueRequestData(InterProcess.MessageCommandRequestData o) : base(o) { }
        public CustomQueueJobAddContinueRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId()
        {
            return getItemString("JobId", "");
        }
        public void setJobId(string value)
        {
            setItemString("JobId", value);
        }
        /// <summary>
        /// Wraps whatever getItemObject returns for "SubmitInfo" without checking that the key
        /// exists, unlike the optional getters in the reply types.
        /// </summary>
        public DataJobSubmitInfo getSubmitInfo()
        {
            return new DataJobSubmitInfo(getItemObject("SubmitInfo"));
        }
        public void setSubmitInfo(DataJobSubmitInfo value)
        {
            setItemObject("SubmitInfo", value);
        }
        public bool getSubmitJob()
        {
            return getItemBool("SubmitJob", false);
        }
        public void setSubmitJob(bool value)
        {
            setItemBool("SubmitJob", value);
        }
        public string getMetaDataFileId()
        {
            return getItemString("MetaDataFileId", "");
        }
        public void setMetaDataFileId(string value)
        {
            setItemString("MetaDataFileId", value);
        }

    }

    /// <summary>
    /// Reply to the continue step. JobId is optional and is only reported when the key holds a
    /// string.
    /// </summary>
    public class CustomQueueJobAddContinueReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobAddContinueReplyData() : base()  { }
        public CustomQueueJobAddContinueReplyData(CustomQueueJobAddContinueReplyData o) : base(o) { }
        public CustomQueueJobAddContinueReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobAddContinueReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobAddContinueReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// A JobId stored as a number or as null comes back as an empty optional, not as a
        /// converted string.
        /// </summary>
        public SimpleOptional<string> getJobId()
        {
            if (isItemString("JobId"))
            {
                return new SimpleOptional<string>(getItemString("JobId", ""));
            }
            else
            {
                return new SimpleOptional<string>();
            }
        }
        /// <summary>
        /// Clearing the optional deletes "JobId" from the object instead of storing an empty
        /// string.
        /// </summary>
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

    }

    /// <summary>
    /// Command form of the continue request. It carries the same keys as its base, so the copy
    /// constructors move the data across unchanged.
    /// </summary>
    public class CustomQueueJobAddContinueCommandRequestData : CustomQueueJobAddContinueRequestData
    {
        public CustomQueueJobAddContinueCommandRequestData() : base()  { }
        public CustomQueueJobAddContinueCommandRequestData(CustomQueueJobAddContinueCommandRequestData o) : base(o) { }
        public CustomQueueJobAddContinueCommandRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobAddContinueCommandRequestData(CustomQueueJobAddContinueRequestData o) : base(o) { }
        public CustomQueueJobAddContinueCommandRequestData(BasicJsonObject o) : base(o) { }
    }

    /// <summary>
    /// Same SubmitCommand layout as CustomQueueJobAddCommandReplyData. Keep the key name identical
    /// in both so clients can parse either reply the same way.
    /// </summary>
    public class CustomQueueJobAddContinueCommandReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobAddContinueCommandReplyData() : base()  { }
        public CustomQueueJobAddContinueCommandReplyData(CustomQueueJobAddContinueCommandReplyData o) : base(o) { }
        public CustomQueueJobAddContinueCommandReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobAddContinueCommandReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobAddContinueCommandReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Only a JSON object under "SubmitCommand" yields a value. Any other JSON kind yields an
        /// empty optional.
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand()
        {
            if (isItemObject("SubmitCommand"))
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand")));
            }
            else
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>();
            }
        }
        /// <summary>
        /// The setter and getter round-trip: an empty optional removes the key, and the getter then
        /// reports it as absent.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value)
        {
            if (value)
            {
                setItemObject("SubmitCommand", value.Value);
            }
            else
            {
                removeItem("SubmitCommand");
            }
        }

    }

    /// <summary>
    /// The modify request has the same keys as the continue request (JobId, SubmitInfo, SubmitJob,
    /// MetaDataFileId). Renaming a key in one and not the other splits the two formats.
    /// </summary>
    public class CustomQueueJobModifyRequestData : InterProcess.MessageCommandRequestData
    {
        public CustomQueueJobModifyRequestData() : base()  { }
        public CustomQueueJobModifyRequestData(CustomQueueJobModifyRequestData o) : base(o) { }
        public CustomQueueJobModifyRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobModifyRequestData(InterProcess.MessageCommandRequestData o) : base(o) { }
        public CustomQueueJobModifyRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId()
        {
            return getItemString("JobId", "");
        }
        public void setJobId(string value)
        {
            setItemString("JobId", value);
        }
        /// <summary>
        /// Reads "SubmitInfo" directly, with no presence check.
        /// </summary>
        public DataJobSubmitInfo getSubmitInfo()
        {
            return new DataJobSubmitInfo(getItemObject("SubmitInfo"));
        }
        public void setSubmitInfo(DataJobSubmitInfo value)
        {
            setItemObject("SubmitInfo", value);
        }
        public bool getSubmitJob()
        {
            return getItemBool("SubmitJob", false);
        }
        public void setSubmitJob(bool value)
        {
            setItemBool("SubmitJob", value);
        }
        public string getMetaDataFileId()
        {
            return getItemString("MetaDataFileId", "");
        }
        public void setMetaDataFileId(string value)
        {
            setItemString("MetaDataFileId", value);
        }

    }

    /// <summary>
    /// A missing "Success" key reads as false, so an empty reply counts as a failure.
    /// </summary>
    public class CustomQueueJobModifyReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobModifyReplyData() : base()  { }
        public CustomQueueJobModifyReplyData(CustomQueueJobModifyReplyData o) : base(o) { }
        public CustomQueueJobModifyReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobModifyReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobModifyReplyData(BasicJsonObject o) : base(o) { }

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
    /// Command form of the modify request. It adds no keys of its own.
    /// </summary>
    public class CustomQueueJobModifyCommandRequestData : CustomQueueJobModifyRequestData
    {
        public CustomQueueJobModifyCommandRequestData() : base()  { }
        public CustomQueueJobModifyCommandRequestData(CustomQueueJobModifyCommandRequestData o) : base(o) { }
        public CustomQueueJobModifyCommandRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobModifyCommandRequestData(CustomQueueJobModifyRequestData o) : base(o) { }
        public CustomQueueJobModifyCommandRequestData(BasicJsonObject o) : base(o) { }
    }

    public class CustomQueueJobModifyCommandReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobModifyCommandReplyData() : base()  { }
        public CustomQueueJobModifyCommandReplyData(CustomQueueJobModifyCommandReplyData o) : base(o) { }
        public CustomQueueJobModifyCommandReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobModifyCommandReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobModifyCommandReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Returns a value only for an object-valued "SubmitCommand".
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand()
        {
            if (isItemObject("SubmitCommand"))
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand")));
            }
            else
            {
                return new SimpleOptional<DataJobSubmitCommandInfo>();
            }
        }
        /// <summary>
        /// An empty optional removes "SubmitCommand" so that no null is written.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value)
        {
            if (value)
            {
                setItemObject("SubmitCommand", value.Value);
            }
            else
            {
                removeItem("SubmitCommand");
            }
        }

    }

    /// <summary>
    /// Query for a job identified by its metadata object rather than by a JobId string.
    /// </summary>
    public class CustomQueueJobInfoRequestData : InterProcess.MessageCommandRequestData
    {
        public CustomQueueJobInfoRequestData() : base()  { }
        public CustomQueueJobInfoRequestData(CustomQueueJobInfoRequestData o) : base(o) { }
        public CustomQueueJobInfoRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobInfoRequestData(InterProcess.MessageCommandRequestData o) : base(o) { }
        public CustomQueueJobInfoRequestData(BasicJsonObject o) : base(o) { }

        public DataJobMetaData getJobMetaData()
        {
            return new DataJobMetaData(getItemObject("JobMetaData"));
        }
        public void setJobMetaData(DataJobMetaData value)
        {
            setItemObject("JobMetaData", value);
        }

    }

    /// <summary>
    /// Reuses the reply layout of QueueJobInfoReplyData as is.
    /// </summary>
    public class CustomQueueJobInfoReplyData : QueueJobInfoReplyData
    {
        public CustomQueueJobInfoReplyData() : base()  { }
        public CustomQueueJobInfoReplyData(CustomQueueJobInfoReplyData o) : base(o) { }
        public CustomQueueJobInfoReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobInfoReplyData(QueueJobInfoReplyData o) : base(o) { }
        public CustomQueueJobInfoReplyData(BasicJsonObject o) : base(o) { }
    }

    /// <summary>
    /// Asks for the storage file id of the metadata belonging to JobId. A missing JobId reads as
    /// "".
    /// </summary>
    public class CustomQueueJobStorageMetaDataFileIdRequestData : InterProcess.MessageCommandRequestData
    {
        public CustomQueueJobStorageMetaDataFileIdRequestData() : base()  { }
        public CustomQueueJobStorageMetaDataFileIdRequestData(CustomQueueJobStorageMetaDataFileIdRequestData o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdRequestData(JsonObject o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdRequestData(InterProcess.MessageCommandRequestData o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId()
        {
            return getItemString("JobId", "");
        }
        public void setJobId(string value)
        {
            setItemString("JobId", value);
        }

    }

    /// <summary>
    /// FileId is optional. Only a string value under "FileId" counts as present.
    /// </summary>
    public class CustomQueueJobStorageMetaDataFileIdReplyData : InterProcess.MessageCommandReplyData
    {
        public CustomQueueJobStorageMetaDataFileIdReplyData() : base()  { }
        public CustomQueueJobStorageMetaDataFileIdReplyData(CustomQueueJobStorageMetaDataFileIdReplyData o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdReplyData(JsonObject o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdReplyData(InterProcess.MessageCommandReplyData o) : base(o) { }
        public CustomQueueJobStorageMetaDataFileIdReplyData(BasicJsonObject o) : base(o) { }

        public SimpleOptional<string> getFileId()
        {
            if (isItemString("FileId"))
            {
                return new SimpleOptional<string>(getItemString("FileId", ""));
            }
            else
            {
                return new SimpleOptional<string>();
            }
        }
        /// <summary>
        /// Clearing the optional removes "FileId" instead of storing "".
        /// </summary>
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

}
