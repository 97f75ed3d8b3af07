/*
 * Typed request and reply wrappers for the queue job commands: add, continue, modify, configure,
 * diagnostics, info, lock, lock info and remove. Every class keeps its state in the JSON object of
 * its base class, and its get/set pairs read or write one named item. Getters for plain fields
 * fall back to a default when the item is missing. Optional fields go through SimpleOptional: a
 * present object item comes back wrapped, anything else comes back empty, and setting an empty
 * optional removes the key. The Validate and Command request subclasses add no members and only
 * give the same payload a distinct type.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    // === Commands related to queue == //

    // queue.job.add
    public class QueueJobAddCommandReplyData : MessageCommandReplyData {
        /// <summary>
        /// Each constructor hands its argument to the matching base constructor. The argument type
        /// chosen decides which base path builds the wrapper: raw JsonObject, generic reply,
        /// BasicJsonObject, or another instance of this class.
        /// </summary>
        public QueueJobAddCommandReplyData() { }
        public QueueJobAddCommandReplyData(QueueJobAddCommandReplyData o) : base(o) { }
        public QueueJobAddCommandReplyData(JsonObject o) : base(o) { }
        public QueueJobAddCommandReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobAddCommandReplyData(BasicJsonObject o) : base(o) { }

        
        /// <summary>
        /// A wrapper is returned only when SubmitCommand is stored as an object. If the item is
        /// missing or holds another kind, such as a string or array, the optional is empty, so
        /// callers must test it before reading Value.
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand() {
            if (isItemObject("SubmitCommand")) { return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand"))); }
            return new SimpleOptional<DataJobSubmitCommandInfo>();
        }
        
        /// <summary>
        /// The optional is tested as a bool. A filled one overwrites the item. An empty one removes
        /// the key, so a later getSubmitCommand returns empty instead of a stale command.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value) {
            if (value) { setItemObject("SubmitCommand",value.Value); return; }
            removeItem("SubmitCommand");
        }
    }
    
    /// <summary>
    /// Adds nothing to the inherited add-request accessors. The separate type lets the same fields
    /// travel as a validate request.
    /// </summary>
    public class QueueJobAddValidateRequestData : QueueJobAddRequestData {
        public QueueJobAddValidateRequestData() { }
        public QueueJobAddValidateRequestData(QueueJobAddValidateRequestData o) : base(o) { }
        public QueueJobAddValidateRequestData(JsonObject o) : base(o) { }
        public QueueJobAddValidateRequestData(QueueJobAddRequestData o) : base(o) { }
        public QueueJobAddValidateRequestData(BasicJsonObject o) : base(o) { }
    }
    
    public class QueueJobAddValidateReplyData : MessageCommandReplyData {
        public QueueJobAddValidateReplyData() { }
        public QueueJobAddValidateReplyData(QueueJobAddValidateReplyData o) : base(o) { }
        public QueueJobAddValidateReplyData(JsonObject o) : base(o) { }
        public QueueJobAddValidateReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobAddValidateReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Accepts either an array or a single object under Result. Example: an array of three
        /// objects gives a list of three, a lone object gives a list of one, and a missing item
        /// gives an empty list. Each path builds a new list, so the result is never null.
        /// </summary>
        public List<DataJobValidateInfo> getResult() {
            if (isItemArray("Result")) {
                BasicJsonArray i = getItemArray("Result");
                List<DataJobValidateInfo> o = new List<DataJobValidateInfo>();
                // Each element is read by index and wrapped, so the list keeps the order of the
                // JSON array.
                for(int j=0;j<i.size();j++) { o.Add(new DataJobValidateInfo(i.getItemObject(j))); }
                return o;
            }
            if (isItemObject("Result")) { return new List<DataJobValidateInfo>{new DataJobValidateInfo(getItemObject("Result"))}; }
            return new List<DataJobValidateInfo>();
        }
        /// <summary>
        /// Always writes an array, even for one entry. A reply that held a single Result object and
        /// is read and written back therefore ends up with an array. An empty list writes an empty
        /// array and does not remove the key. Passing null fails at value.Count with a
        /// NullReferenceException.
        /// </summary>
        public void setResult(List<DataJobValidateInfo> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                // Each pass appends a placeholder and then writes the list's i-th entry at index
                // i. Slot i is created before setItemObject addresses it.
                o.appendItem(new BasicJsonValue());
                o.setItemObject(i,value[i]);
            }
            setItemArray("Result",o);
        }
    }
    
    /// <summary>
    /// Request for continuing an add. It carries the job id, the submit description and a flag, all
    /// as plain fields with defaults rather than optionals.
    /// </summary>
    public class QueueJobAddContinueRequestData : MessageCommandRequestData {
        public QueueJobAddContinueRequestData() { }
        public QueueJobAddContinueRequestData(QueueJobAddContinueRequestData o) : base(o) { }
        public QueueJobAddContinueRequestData(JsonObject o) : base(o) { }
        public QueueJobAddContinueRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobAddContinueRequestData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// A missing JobId reads as an empty string, so callers cannot tell "absent" from "empty".
        /// </summary>
        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
        

        /// <summary>
        /// Unlike the optional getters, there is no isItemObject check. A wrapper is always built
        /// from whatever getItemObject returns for SubmitInfo, even when the key is missing.
        /// </summary>
        public DataJobSubmitInfo getSubmitInfo() { return new DataJobSubmitInfo(getItemObject("SubmitInfo")); }
        public void setSubmitInfo(DataJobSubmitInfo value) { setItemObject("SubmitInfo",value); }
        
        /// <summary>
        /// A missing SubmitJob reads as false, so only an explicit true in the JSON sets the flag.
        /// </summary>
        public bool getSubmitJob() { return getItemBool("SubmitJob",false); }
        public void setSubmitJob(bool value) { setItemBool("SubmitJob",value); }
    }

    /// <summary>
    /// Reply for continuing an add. The job description is optional, so a reply without it is still
    /// valid.
    /// </summary>
    public class QueueJobAddContinueReplyData : MessageCommandReplyData {
        public QueueJobAddContinueReplyData() { }
        public QueueJobAddContinueReplyData(QueueJobAddContinueReplyData o) : base(o) { }
        public QueueJobAddContinueReplyData(JsonObject o) : base(o) { }
        public QueueJobAddContinueReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobAddContinueReplyData(BasicJsonObject o) : base(o) { }

        
        
        /// <summary>
        /// Returns empty unless JobInfo is stored as an object, which keeps callers from wrapping a
        /// missing or non-object item.
        /// </summary>
        public SimpleOptional<DataJobInfo> getJobInfo() {
            if (isItemObject("JobInfo")) { return new SimpleOptional<DataJobInfo>(new DataJobInfo(getItemObject("JobInfo"))); }
            return new SimpleOptional<DataJobInfo>();
        }
        
        /// <summary>
        /// An empty optional deletes JobInfo rather than writing a null.
        /// </summary>
        public void setJobInfo(SimpleOptional<DataJobInfo> value) {
            if (value) { setItemObject("JobInfo",value.Value); return; }
            removeItem("JobInfo");
        }
    }
    
    /// <summary>
    /// Command form of the continue request. It inherits JobId, SubmitInfo and SubmitJob unchanged.
    /// </summary>
    public class QueueJobAddContinueCommandRequestData : QueueJobAddContinueRequestData {
        public QueueJobAddContinueCommandRequestData() { }
        public QueueJobAddContinueCommandRequestData(QueueJobAddContinueCommandRequestData o) : base(o) { }
        public QueueJobAddContinueCommandRequestData(JsonObject o) : base(o) { }
        public QueueJobAddContinueCommandRequestData(QueueJobAddContinueRequestData o) : base(o) { }
        public QueueJobAddContinueCommandRequestData(BasicJsonObject o) : base(o) { }
    }
    
    /// <summary>
    /// Command reply for the continue step. Its SubmitCommand logic matches the add command reply.
    /// </summary>
    public class QueueJobAddContinueCommandReplyData : MessageCommandReplyData {
        public QueueJobAddContinueCommandReplyData() { }
        public QueueJobAddContinueCommandReplyData(QueueJobAddContinueCommandReplyData o) : base(o) { }
        public QueueJobAddContinueCommandReplyData(JsonObject o) : base(o) { }
        public QueueJobAddContinueCommandReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobAddContinueCommandReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Empty unless SubmitCommand is an object item.
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand() {
            if (isItemObject("SubmitCommand")) { return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand"))); }
            return new SimpleOptional<DataJobSubmitCommandInfo>();
        }
        
        /// <summary>
        /// A filled optional writes the item. An empty one removes the key.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value) {
            if (value) { setItemObject("SubmitCommand",value.Value); return; }
            removeItem("SubmitCommand");
        }
    }
    
    /// <summary>
    /// Validate form of the continue request, with no members of its own.
    /// </summary>
    public class QueueJobAddContinueValidateRequestData : QueueJobAddContinueRequestData {
        public QueueJobAddContinueValidateRequestData() { }
        public QueueJobAddContinueValidateRequestData(QueueJobAddContinueValidateRequestData o) : base(o) { }
        public QueueJobAddContinueValidateRequestData(JsonObject o) : base(o) { }
        public QueueJobAddContinueValidateRequestData(QueueJobAddContinueRequestData o) : base(o) { }
        public QueueJobAddContinueValidateRequestData(BasicJsonObject o) : base(o) { }
    }
    
    /// <summary>
    /// Validate reply for the continue step. Result reading and writing matches the add validate
    /// reply.
    /// </summary>
    public class QueueJobAddContinueValidateReplyData : MessageCommandReplyData {
        public QueueJobAddContinueValidateReplyData() { }
        public QueueJobAddContinueValidateReplyData(QueueJobAddContinueValidateReplyData o) : base(o) { }
        public QueueJobAddContinueValidateReplyData(JsonObject o) : base(o) { }
        public QueueJobAddContinueValidateReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobAddContinueValidateReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Array gives one entry per element, a lone object gives one entry, and anything else
        /// gives an empty list.
        /// </summary>
        public List<DataJobValidateInfo> getResult() {
            if (isItemArray("Result")) {
                BasicJsonArray i = getItemArray("Result");
                List<DataJobValidateInfo> o = new List<DataJobValidateInfo>();
                for(int j=0;j<i.size();j++) { o.Add(new DataJobValidateInfo(i.getItemObject(j))); }
                return o;
            }
            if (isItemObject("Result")) { return new List<DataJobValidateInfo>{new DataJobValidateInfo(getItemObject("Result"))}; }
            return new List<DataJobValidateInfo>();
        }
        /// <summary>
        /// Always stores an array, including for empty or single-entry lists. A null list throws.
        /// </summary>
        public void setResult(List<DataJobValidateInfo> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                // Appending first gives index i a slot for setItemObject to fill.
                o.appendItem(new BasicJsonValue());
                o.setItemObject(i,value[i]);
            }
            setItemArray("Result",o);
        }
    }
    
    /// <summary>
    /// Request for modifying a job. Its fields and defaults match the continue request, but it
    /// derives directly from the generic request, so the two types are not interchangeable.
    /// </summary>
    public class QueueJobModifyRequestData : MessageCommandRequestData {
        public QueueJobModifyRequestData() { }
        public QueueJobModifyRequestData(QueueJobModifyRequestData o) : base(o) { }
        public QueueJobModifyRequestData(JsonObject o) : base(o) { }
        public QueueJobModifyRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobModifyRequestData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// A missing JobId reads as an empty string.
        /// </summary>
        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }

        /// <summary>
        /// No presence check. The wrapper is built from whatever getItemObject returns for
        /// SubmitInfo.
        /// </summary>
        public DataJobSubmitInfo getSubmitInfo() { return new DataJobSubmitInfo(getItemObject("SubmitInfo")); }
        public void setSubmitInfo(DataJobSubmitInfo value) { setItemObject("SubmitInfo",value); }
        
        /// <summary>
        /// SubmitJob defaults to false when missing.
        /// </summary>
        public bool getSubmitJob() { return getItemBool("SubmitJob",false); }
        public void setSubmitJob(bool value) { setItemBool("SubmitJob",value); }
    }
    
    /// <summary>
    /// Reply for modifying a job, with an optional JobInfo.
    /// </summary>
    public class QueueJobModifyReplyData : MessageCommandReplyData {
        public QueueJobModifyReplyData() { }
        public QueueJobModifyReplyData(QueueJobModifyReplyData o) : base(o) { }
        public QueueJobModifyReplyData(JsonObject o) : base(o) { }
        public QueueJobModifyReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobModifyReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Wrapped only when JobInfo is an object item.
        /// </summary>
        public SimpleOptional<DataJobInfo> getJobInfo() {
            if (isItemObject("JobInfo")) { return new SimpleOptional<DataJobInfo>(new DataJobInfo(getItemObject("JobInfo"))); }
            return new SimpleOptional<DataJobInfo>();
        }
        
        /// <summary>
        /// An empty optional removes JobInfo.
        /// </summary>
        public void setJobInfo(SimpleOptional<DataJobInfo> value) {
            if (value) { setItemObject("JobInfo",value.Value); return; }
            removeItem("JobInfo");
        }
    }
    
    /// <summary>
    /// Command form of the modify request, with no members of its own.
    /// </summary>
    public class QueueJobModifyCommandRequestData : QueueJobModifyRequestData {
        public QueueJobModifyCommandRequestData() { }
        public QueueJobModifyCommandRequestData(QueueJobModifyCommandRequestData o) : base(o) { }
        public QueueJobModifyCommandRequestData(JsonObject o) : base(o) { }
        public QueueJobModifyCommandRequestData(QueueJobModifyRequestData o) : base(o) { }
        public QueueJobModifyCommandRequestData(BasicJsonObject o) : base(o) { }
    }

    /// <summary>
    /// Command reply for modify, carrying an optional SubmitCommand.
    /// </summary>
    public class QueueJobModifyCommandReplyData : MessageCommandReplyData {
        public QueueJobModifyCommandReplyData() { }
        public QueueJobModifyCommandReplyData(QueueJobModifyCommandReplyData o) : base(o) { }
        public QueueJobModifyCommandReplyData(JsonObject o) : base(o) { }
        public QueueJobModifyCommandReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobModifyCommandReplyData(BasicJsonObject o) : base(o) { }

        
        
        /// <summary>
        /// Empty unless SubmitCommand is stored as an object.
        /// </summary>
        public SimpleOptional<DataJobSubmitCommandInfo> getSubmitCommand() {
            if (isItemObject("SubmitCommand")) { return new SimpleOptional<DataJobSubmitCommandInfo>(new DataJobSubmitCommandInfo(getItemObject("SubmitCommand"))); }
            return new SimpleOptional<DataJobSubmitCommandInfo>();
        }
        
        /// <summary>
        /// An empty optional removes the key instead of writing an empty value.
        /// </summary>
        public void setSubmitCommand(SimpleOptional<DataJobSubmitCommandInfo> value) {
            if (value) { setItemObject("SubmitCommand",value.Value); return; }
            removeItem("SubmitCommand");
        }
    }
    
    /// <summary>
    /// Validate form of the modify request, with no members of its own.
    /// </summary>
    public class QueueJobModifyValidateRequestData : QueueJobModifyRequestData {
        public QueueJobModifyValidateRequestData() { }
        public QueueJobModifyValidateRequestData(QueueJobModifyValidateRequestData o) : base(o) { }
        public QueueJobModifyValidateRequestData(JsonObject o) : base(o) { }
        public QueueJobModifyValidateRequestData(QueueJobModifyRequestData o) : base(o) { }
        public QueueJobModifyValidateRequestData(BasicJsonObject o) : base(o) { }
    }
    
    /// <summary>
    /// Validate reply for modify. Result may arrive as an array or a single object.
    /// </summary>
    public class QueueJobModifyValidateReplyData : MessageCommandReplyData {
        public QueueJobModifyValidateReplyData() { }
        public QueueJobModifyValidateReplyData(QueueJobModifyValidateReplyData o) : base(o) { }
        public QueueJobModifyValidateReplyData(JsonObject o) : base(o) { }
        public QueueJobModifyValidateReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobModifyValidateReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Array elements map in order, a lone object becomes a one-entry list, and an absent item
        /// becomes an empty list.
        /// </summary>
        public List<DataJobValidateInfo> getResult() {
            if (isItemArray("Result")) {
                BasicJsonArray i = getItemArray("Result");
                List<DataJobValidateInfo> o = new List<DataJobValidateInfo>();
                for(int j=0;j<i.size();j++) { o.Add(new DataJobValidateInfo(i.getItemObject(j))); }
                return o;
            }
            if (isItemObject("Result")) { return new List<DataJobValidateInfo>{new DataJobValidateInfo(getItemObject("Result"))}; }
            return new List<DataJobValidateInfo>();
        }
        /// <summary>
        /// Writes an array regardless of size. The argument must not be null.
        /// </summary>
        public void setResult(List<DataJobValidateInfo> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                // Placeholder first, then fill index i with the i-th list entry.
                o.appendItem(new BasicJsonValue());
                o.setItemObject(i,value[i]);
            }
            setItemArray("Result",o);
        }
    }
    
    /// <summary>
    /// Request for configuring a job. It carries only the job id.
    /// </summary>
    public class QueueJobConfigureRequestData : MessageCommandRequestData {
        public QueueJobConfigureRequestData() { }
        public QueueJobConfigureRequestData(QueueJobConfigureRequestData o) : base(o) { }
        public QueueJobConfigureRequestData(JsonObject o) : base(o) { }
        public QueueJobConfigureRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobConfigureRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
    }
    
    /// <summary>
    /// Reply for configure. Success defaults to false, so a reply without the item reads as
    /// failure.
    /// </summary>
    public class QueueJobConfigureReplyData : MessageCommandReplyData {
        public QueueJobConfigureReplyData() { }
        public QueueJobConfigureReplyData(QueueJobConfigureReplyData o) : base(o) { }
        public QueueJobConfigureReplyData(JsonObject o) : base(o) { }
        public QueueJobConfigureReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobConfigureReplyData(BasicJsonObject o) : base(o) { }

        public bool getSuccess() { return getItemBool("Success",false); }
        public void setSuccess(bool value) { setItemBool("Success",value); }
    }
    
    /// <summary>
    /// Request for job diagnostics, keyed by job id.
    /// </summary>
    public class QueueJobDiagnosticsRequestData : MessageCommandRequestData {
        public QueueJobDiagnosticsRequestData() { }
        public QueueJobDiagnosticsRequestData(QueueJobDiagnosticsRequestData o) : base(o) { }
        public QueueJobDiagnosticsRequestData(JsonObject o) : base(o) { }
        public QueueJobDiagnosticsRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobDiagnosticsRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
    }
    
    /// <summary>
    /// Reply holding optional diagnostics for the job.
    /// </summary>
    public class QueueJobDiagnosticsReplyData : MessageCommandReplyData {
        public QueueJobDiagnosticsReplyData() { }
        public QueueJobDiagnosticsReplyData(QueueJobDiagnosticsReplyData o) : base(o) { }
        public QueueJobDiagnosticsReplyData(JsonObject o) : base(o) { }
        public QueueJobDiagnosticsReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobDiagnosticsReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Wrapped only when JobDiagnostics is an object item. Otherwise the optional is empty.
        /// </summary>
        public SimpleOptional<DataJobDiagnostics> getJobDiagnostics() {
            if (isItemObject("JobDiagnostics")) { return new SimpleOptional<DataJobDiagnostics>(new DataJobDiagnostics(getItemObject("JobDiagnostics"))); }
            return new SimpleOptional<DataJobDiagnostics>();
        }
        
        /// <summary>
        /// An empty optional removes JobDiagnostics.
        /// </summary>
        public void setJobDiagnostics(SimpleOptional<DataJobDiagnostics> value) {
            if (value) { setItemObject("JobDiagnostics",value.Value); return; }
            removeItem("JobDiagnostics");
        }
    }
    
    
    /// <summary>
    /// Request for job information. Both fields are optional, so a request may give a job id, an
    /// original model, both or neither.
    /// </summary>
    public class QueueJobInfoRequestData : MessageCommandRequestData {
        public QueueJobInfoRequestData() { }
        public QueueJobInfoRequestData(QueueJobInfoRequestData o) : base(o) { }
        public QueueJobInfoRequestData(JsonObject o) : base(o) { }
        public QueueJobInfoRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobInfoRequestData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// JobId is optional here, unlike most requests in this file. A JobId stored as a
        /// non-string, such as a number, counts as absent and gives an empty optional.
        /// </summary>
        public SimpleOptional<string> getJobId() {
            if (isItemString("JobId")) { return new SimpleOptional<string>(getItemString("JobId",String.Empty)); }
            return new SimpleOptional<string>();
        }
        /// <summary>
        /// A filled optional writes the string. An empty one removes JobId, which differs from
        /// writing an empty string.
        /// </summary>
        public void setJobId(SimpleOptional<string> value) {
            if (value) { setItemString("JobId",value.Value); return; }
            removeItem("JobId");
        }
        
        /// <summary>
        /// Wrapped only when OriginalModel is an object item.
        /// </summary>
        public SimpleOptional<DataModelInfo> getOriginalModel() {
            if (isItemObject("OriginalModel")) { return new SimpleOptional<DataModelInfo>(new DataModelInfo(getItemObject("OriginalModel"))); }
            return new SimpleOptional<DataModelInfo>();
        }
        
        /// <summary>
        /// An empty optional removes OriginalModel.
        /// </summary>
        public void setOriginalModel(SimpleOptional<DataModelInfo> value) {
            if (value) { setItemObject("OriginalModel",value.Value); return; }
            removeItem("OriginalModel");
        }
    }
    
    /// <summary>
    /// Reply for job information. The job description may be absent.
    /// </summary>
    public class QueueJobInfoReplyData : MessageCommandReplyData {
        public QueueJobInfoReplyData() { }
        public QueueJobInfoReplyData(QueueJobInfoReplyData o) : base(o) { }
        public QueueJobInfoReplyData(JsonObject o) : base(o) { }
        public QueueJobInfoReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobInfoReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Empty unless JobInfo is an object item.
        /// </summary>
        public SimpleOptional<DataJobInfo> getJobInfo() {
            if (isItemObject("JobInfo")) { return new SimpleOptional<DataJobInfo>(new DataJobInfo(getItemObject("JobInfo"))); }
            return new SimpleOptional<DataJobInfo>();
        }
        
        /// <summary>
        /// An empty optional removes JobInfo.
        /// </summary>
        public void setJobInfo(SimpleOptional<DataJobInfo> value) {
            if (value) { setItemObject("JobInfo",value.Value); return; }
            removeItem("JobInfo");
        }
    }
    
    /// <summary>
    /// Request to lock a job. Force defaults to false, so a request without it is a non-forced
    /// lock.
    /// </summary>
    public class QueueJobLockRequestData : MessageCommandRequestData {
        public QueueJobLockRequestData() { }
        public QueueJobLockRequestData(QueueJobLockRequestData o) : base(o) { }
        public QueueJobLockRequestData(JsonObject o) : base(o) { }
        public QueueJobLockRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobLockRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
        
        public bool getForce() { return getItemBool("Force",false); }
        public void setForce(bool value) { setItemBool("Force",value); }
    }
    
    /// <summary>
    /// Reply for the lock request. A missing Success reads as false.
    /// </summary>
    public class QueueJobLockReplyData : MessageCommandReplyData {
        public QueueJobLockReplyData() { }
        public QueueJobLockReplyData(QueueJobLockReplyData o) : base(o) { }
        public QueueJobLockReplyData(JsonObject o) : base(o) { }
        public QueueJobLockReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobLockReplyData(BasicJsonObject o) : base(o) { }

        public bool getSuccess() { return getItemBool("Success",false); }
        public void setSuccess(bool value) { setItemBool("Success",value); }
    }
   
    /// <summary>
    /// Plain JSON record describing the holder of a lock. It is not a message, and is nested inside
    /// DataJobLockInfo.
    /// </summary>
    public class DataJobLockUserInfo : BasicJsonObject {
        public DataJobLockUserInfo() { }
        public DataJobLockUserInfo(DataJobLockUserInfo o) : base(o) { }
        public DataJobLockUserInfo(JsonObject o) : base(o) { }
        public DataJobLockUserInfo(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Each string field falls back to an empty string when missing.
        /// </summary>
        public string getUserName() { return getItemString("UserName",String.Empty); }
        public void setUserName(string value) { setItemString("UserName",value); }
        
        public string getHostName() { return getItemString("HostName",String.Empty); }
        public void setHostName(string value) { setItemString("HostName",value); }
        
        public string getApplicationName() { return getItemString("ApplicationName",String.Empty); }
        public void setApplicationName(string value) { setItemString("ApplicationName",value); }
        
        /// <summary>
        /// PID is read as a 64-bit integer and defaults to 0 when missing.
        /// </summary>
        public Int64 getPID() { return getItemInt64("PID",0); }
        public void setPID(Int64 value) { setItemInt64("PID",value); }
    }
    
    /// <summary>
    /// Plain JSON record for a job's lock: the job id, the holder and the expiry time.
    /// </summary>
    public class DataJobLockInfo : BasicJsonObject {
        public DataJobLockInfo() { }
        public DataJobLockInfo(DataJobLockInfo o) : base(o) { }
        public DataJobLockInfo(JsonObject o) : base(o) { }
        public DataJobLockInfo(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
        
        /// <summary>
        /// No presence check. The holder wrapper is built from whatever getItemObject returns for
        /// LockedBy.
        /// </summary>
        public DataJobLockUserInfo getLockedBy() { return new DataJobLockUserInfo(getItemObject("LockedBy")); }
        public void setLockedBy(DataJobLockUserInfo value) { setItemObject("LockedBy",value); }
        
        /// <summary>
        /// Parses with the invariant culture and RoundtripKind, so a string ending in Z comes back
        /// with DateTimeKind.Utc. A missing LockExpiry parses an empty string, which makes
        /// DateTime.Parse throw a FormatException, so the item must be present before this is
        /// called.
        /// </summary>
        public DateTime getLockExpiry() { return DateTime.Parse(getItemString("LockExpiry",String.Empty),System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.RoundtripKind); }
        /// <summary>
        /// Converts to UTC first, then writes millisecond precision with a literal Z.
        /// Sub-millisecond ticks are dropped, and a value of Unspecified kind is treated as local
        /// time by ToUniversalTime. Setting and then getting gives a UTC value truncated to whole
        /// milliseconds.
        /// </summary>
        public void setLockExpiry(DateTime value) { setItemString("LockExpiry",value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture)); }
    }
    
    /// <summary>
    /// Request for a job's lock information, keyed by job id.
    /// </summary>
    public class QueueJobLockInfoRequestData : MessageCommandRequestData {
        public QueueJobLockInfoRequestData() { }
        public QueueJobLockInfoRequestData(QueueJobLockInfoRequestData o) : base(o) { }
        public QueueJobLockInfoRequestData(JsonObject o) : base(o) { }
        public QueueJobLockInfoRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobLockInfoRequestData(BasicJsonObject o) : base(o) { }

        public string getJobId() { return getItemString("JobId",String.Empty); }
        public void setJobId(string value) { setItemString("JobId",value); }
    }
    
    /// <summary>
    /// Reply holding optional lock information for the job.
    /// </summary>
    public class QueueJobLockInfoReplyData : MessageCommandReplyData {
        public QueueJobLockInfoReplyData() { }
        public QueueJobLockInfoReplyData(QueueJobLockInfoReplyData o) : base(o) { }
        public QueueJobLockInfoReplyData(JsonObject o) : base(o) { }
        public QueueJobLockInfoReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobLockInfoReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Wrapped only when JobLockInfo is an object item. An empty optional means no lock data
        /// was returned.
        /// </summary>
        public SimpleOptional<DataJobLockInfo> getJobLockInfo() {
            if (isItemObject("JobLockInfo")) { return new SimpleOptional<DataJobLockInfo>(new DataJobLockInfo(getItemObject("JobLockInfo"))); }
            return new SimpleOptional<DataJobLockInfo>();
        }
        
        /// <summary>
        /// An empty optional removes JobLockInfo.
        /// </summary>
        public void setJobLockInfo(SimpleOptional<DataJobLockInfo> value) {
            if (value) { setItemObject("JobLockInfo",value.Value); return; }
            removeItem("JobLockInfo");
        }
    }
    
    /// <summary>
    /// Request to remove a job. Like the info request, JobId and OriginalModel are both optional.
    /// </summary>
    public class QueueJobRemoveRequestData : MessageCommandRequestData {
        public QueueJobRemoveRequestData() { }
        public QueueJobRemoveRequestData(QueueJobRemoveRequestData o) : base(o) { }
        public QueueJobRemoveRequestData(JsonObject o) : base(o) { }
        public QueueJobRemoveRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueJobRemoveRequestData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// JobId counts as present only when it is stored as a string.
        /// </summary>
        public SimpleOptional<string> getJobId() {
            if (isItemString("JobId")) { return new SimpleOptional<string>(getItemString("JobId",String.Empty)); }
            return new SimpleOptional<string>();
        }
        /// <summary>
        /// An empty optional removes JobId instead of writing an empty string.
        /// </summary>
        public void setJobId(SimpleOptional<string> value) {
            if (value) { setItemString("JobId",value.Value); return; }
            removeItem("JobId");
        }
        
        
        /// <summary>
        /// Wrapped only when OriginalModel is an object item.
        /// </summary>
        public SimpleOptional<DataModelInfo> getOriginalModel() {
            if (isItemObject("OriginalModel")) { return new SimpleOptional<DataModelInfo>(new DataModelInfo(getItemObject("OriginalModel"))); }
            return new SimpleOptional<DataModelInfo>();
        }
        
        /// <summary>
        /// An empty optional removes OriginalModel.
        /// </summary>
        public void setOriginalModel(SimpleOptional<DataModelInfo> value) {
            if (value) { setItemObject("OriginalModel",value.Value); return; }
            removeItem("OriginalModel");
        }
    }
    
    /// <summary>
    /// Reply for remove. Success defaults to false when missing.
    /// </summary>
    public class QueueJobRemoveReplyData : MessageCommandReplyData {
        public QueueJobRemoveReplyData() { }
        public QueueJobRemoveReplyData(QueueJobRemoveReplyData o) : base(o) { }
        public QueueJobRemoveReplyData(JsonObject o) : base(o) { }
        public QueueJobRemoveReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueJobRemoveReplyData(BasicJsonObject o) : base(o) { }

        public bool getSuccess() { return getItemBool("Success",false); }
        public void setSuccess(bool value) { setItemBool("Success",value); }
    }
}
