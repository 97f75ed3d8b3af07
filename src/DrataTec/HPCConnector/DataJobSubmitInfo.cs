using System;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Submission record as sent by the client: the base record plus where its input model and
    /// working directory are.
    /// </summary>
    public class DataJobSubmitInfo : DataJobSubmitInfoBase {
        public DataJobSubmitInfo() { }
        public DataJobSubmitInfo(DataJobSubmitInfo o) : base(o) { }
        public DataJobSubmitInfo(JsonObject o) : base(o) { }
        public DataJobSubmitInfo(DataJobSubmitInfoBase o) : base(o) { }
        public DataJobSubmitInfo(BasicJsonObject o) : base(o) { }

        public string getInputModelFileId() { return getItemString("InputModelFileId",String.Empty); }
        public void setInputModelFileId(string value) { setItemString("InputModelFileId",value); }

        /// <summary>
        /// Empty when the job runs in the directory of its input model.
        /// </summary>
        public string getWorkingDirectoryId() { return getItemString("WorkingDirectoryId",String.Empty); }
        public void setWorkingDirectoryId(string value) { setItemString("WorkingDirectoryId",value); }
    }
} // DrataTec.HPCConnector
