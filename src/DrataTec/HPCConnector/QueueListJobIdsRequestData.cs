using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Asks for the ids of the jobs of the given solve applications.
    /// </summary>
    public class QueueListJobIdsRequestData : MessageCommandRequestData {
        public QueueListJobIdsRequestData() { }
        public QueueListJobIdsRequestData(QueueListJobIdsRequestData o) : base(o) { }
        public QueueListJobIdsRequestData(JsonObject o) : base(o) { }
        public QueueListJobIdsRequestData(MessageCommandRequestData o) : base(o) { }
        public QueueListJobIdsRequestData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Accepts an array of strings or a single string; anything else reads as an empty list.
        /// </summary>
        public List<string> getSolveApplications() {
            if (isItemArray("SolveApplications")) {
                BasicJsonArray i = getItemArray("SolveApplications");
                List<string> o = new List<string>();
                for(int j=0;j<i.size();j++) { o.Add(i.getItemString(j,String.Empty)); }
                return o;
            }
            if (isItemString("SolveApplications")) { return new List<string>{getItemString("SolveApplications",String.Empty)}; }
            return new List<string>();
        }
        public void setSolveApplications(List<string> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                o.appendItem(new BasicJsonValue());
                o.setItemString(i,value[i]);
            }
            setItemArray("SolveApplications",o);
        }

        /// <summary>
        /// A missing or unknown mode reads as All.
        /// </summary>
        public JobListMode getJobListMode() { return JobListMode_Helper.fromString(getItemString("JobListMode",String.Empty),JobListMode.All); }
        public void setJobListMode(JobListMode value) { setItemString("JobListMode",JobListMode_Helper.toString(value)); }
    }
} // DrataTec.HPCConnector
