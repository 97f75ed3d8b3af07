using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector {
    public class QueueListJobIdsReplyData : MessageCommandReplyData {
        public QueueListJobIdsReplyData() { }
        public QueueListJobIdsReplyData(QueueListJobIdsReplyData o) : base(o) { }
        public QueueListJobIdsReplyData(JsonObject o) : base(o) { }
        public QueueListJobIdsReplyData(MessageCommandReplyData o) : base(o) { }
        public QueueListJobIdsReplyData(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Accepts an array of strings or a single string; anything else reads as an empty list.
        /// </summary>
        public List<string> getJobIdList() {
            if (isItemArray("JobIdList")) {
                BasicJsonArray i = getItemArray("JobIdList");
                List<string> o = new List<string>();
                for(int j=0;j<i.size();j++) { o.Add(i.getItemString(j,String.Empty)); }
                return o;
            }
            if (isItemString("JobIdList")) { return new List<string>{getItemString("JobIdList",String.Empty)}; }
            return new List<string>();
        }
        public void setJobIdList(List<string> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                o.appendItem(new BasicJsonValue());
                o.setItemString(i,value[i]);
            }
            setItemArray("JobIdList",o);
        }
    }
} // DrataTec.HPCConnector
