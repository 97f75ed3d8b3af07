using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// State and details of a job as a queue reports them. The keys it shares with
    /// DataJobStateInfo are written the same way.
    /// </summary>
    public class DataJobInfo : DataJobMetaData {
        public DataJobInfo() { }
        public DataJobInfo(DataJobInfo o) : base(o) { }
        public DataJobInfo(JsonObject o) : base(o) { }
        public DataJobInfo(DataJobMetaData o) : base(o) { }
        public DataJobInfo(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Absent or unrecognised state text reads as JobState.Unknown.
        /// </summary>
        public JobState getState() { return JobState_Helper.fromString(getItemString("State",String.Empty),JobState.Unknown); }
        public void setState(JobState value) { setItemString("State",JobState_Helper.toString(value)); }

        /// <summary>
        /// Accepts an array of strings or a single string; anything else reads as an empty list.
        /// </summary>
        public List<string> getNativeState() {
            if (isItemArray("NativeState")) {
                BasicJsonArray i = getItemArray("NativeState");
                List<string> o = new List<string>();
                for(int j=0;j<i.size();j++) { o.Add(i.getItemString(j,String.Empty)); }
                return o;
            }
            if (isItemString("NativeState")) { return new List<string>{getItemString("NativeState",String.Empty)}; }
            return new List<string>();
        }
        public void setNativeState(List<string> value) {
            BasicJsonArray o=new BasicJsonArray();
            for(int i=0;i<value.Count;i++) {
                o.appendItem(new BasicJsonValue());
                o.setItemString(i,value[i]);
            }
            setItemArray("NativeState",o);
        }

        public uint getRestartCount() { return getItemUInt32("RestartCount",0); }
        public void setRestartCount(uint value) { setItemUInt32("RestartCount",value); }

        public string getName() { return getItemString("Name",String.Empty); }
        public void setName(string value) { setItemString("Name",value); }

        public string getSolveApplication() { return getItemString("SolveApplication",String.Empty); }
        public void setSolveApplication(string value) { setItemString("SolveApplication",value); }

        public string getProjectId() { return getItemString("ProjectId",String.Empty); }
        public void setProjectId(string value) { setItemString("ProjectId",value); }

        public string getSubQueueId() { return getItemString("SubQueueId",String.Empty); }
        public void setSubQueueId(string value) { setItemString("SubQueueId",value); }

        public string getOwner() { return getItemString("Owner",String.Empty); }
        public void setOwner(string value) { setItemString("Owner",value); }

        /// <summary>
        /// Throws FormatException when SubmitTime is missing.
        /// </summary>
        public DateTime getSubmitTime() { return DateTime.Parse(getItemString("SubmitTime",String.Empty),System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.RoundtripKind); }
        public void setSubmitTime(DateTime value) { setItemString("SubmitTime",value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture)); }

        /// <summary>
        /// Throws FormatException when StartTime is missing.
        /// </summary>
        public DateTime getStartTime() { return DateTime.Parse(getItemString("StartTime",String.Empty),System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.RoundtripKind); }
        public void setStartTime(DateTime value) { setItemString("StartTime",value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture)); }

        /// <summary>
        /// Throws FormatException when EndTime is missing.
        /// </summary>
        public DateTime getEndTime() { return DateTime.Parse(getItemString("EndTime",String.Empty),System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.RoundtripKind); }
        public void setEndTime(DateTime value) { setItemString("EndTime",value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture)); }

        public SimpleOptional<DateTime> getHoldUntil() {
            if (isItemString("HoldUntil")) { return new SimpleOptional<DateTime>(DateTime.Parse(getItemString("HoldUntil",String.Empty),System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.RoundtripKind)); }
            return new SimpleOptional<DateTime>();
        }
        public void setHoldUntil(SimpleOptional<DateTime> value) {
            if (value) { setItemString("HoldUntil",value.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture)); return; }
            removeItem("HoldUntil");
        }

        /// <summary>
        /// Seconds; an empty optional means no limit.
        /// </summary>
        public SimpleOptional<long> getRunTimeLimit() {
            if (isItemInt64("RunTimeLimit")) { return new SimpleOptional<long>(getItemInt64("RunTimeLimit",0)); }
            return new SimpleOptional<long>();
        }
        public void setRunTimeLimit(SimpleOptional<long> value) {
            if (value) { setItemInt64("RunTimeLimit",value.Value); return; }
            removeItem("RunTimeLimit");
        }

        public DataJobOperationInfo getOperations() { return new DataJobOperationInfo(getItemObject("Operations")); }
        public void setOperations(DataJobOperationInfo value) { setItemObject("Operations",value); }
    }
} // DrataTec.HPCConnector
