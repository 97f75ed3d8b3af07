using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Config of connectors that keep their own job registry, with the limits and the job locking
    /// they apply.
    /// </summary>
    public class ConfigJobRegistry : Config {
        public ConfigJobRegistry(HPCConnectorType valType) : base(valType) { }
        public ConfigJobRegistry(ConfigJobRegistry o) : base(o) { }
        public ConfigJobRegistry(JsonObject o) : base(o) { }
        public ConfigJobRegistry(Config o) : base(o) { }
        public ConfigJobRegistry(BasicJsonObject o) : base(o) { }

        /// <summary>
        /// Bounds that narrow the run time limits of the queue's templates.
        /// </summary>
        public DataRuntimeLimitsInfo getRunTimeLimits() { return new DataRuntimeLimitsInfo(getItemObject("RunTimeLimits")); }
        public void setRunTimeLimits(DataRuntimeLimitsInfo value) { setItemObject("RunTimeLimits",value); }

        /// <summary>
        /// How jobs are locked when they are added.
        /// </summary>
        public DataJobLockOptions getJobLock() { return new DataJobLockOptions(getItemObject("JobLock")); }
        public void setJobLock(DataJobLockOptions value) { setItemObject("JobLock",value); }
    }
} // DrataTec.HPCConnector
