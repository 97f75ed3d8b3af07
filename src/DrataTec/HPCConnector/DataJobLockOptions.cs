using System;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Job lock settings of a job registry config, unlike DataJobLockInfo, which is the lock a
    /// job holds.
    /// </summary>
    public class DataJobLockOptions : BasicJsonObject {
        public DataJobLockOptions() { }
        public DataJobLockOptions(DataJobLockOptions o) : base(o) { }
        public DataJobLockOptions(JsonObject o) : base(o) { }
        public DataJobLockOptions(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// A missing or unknown LockType reads as None.
        /// </summary>
        public DataJobLockType getLockType() { return DataJobLockType_Helper.fromString(getItemString("LockType",String.Empty),DataJobLockType.None); }
        public void setLockType(DataJobLockType value) { setItemString("LockType",DataJobLockType_Helper.toString(value)); }

        /// <summary>
        /// Seconds a new lock lasts; 0 when absent.
        /// </summary>
        public long getLockExpiration() { return getItemInt64("LockExpiration",0); }
        public void setLockExpiration(long value) { setItemInt64("LockExpiration",value); }
    }
} // DrataTec.HPCConnector
