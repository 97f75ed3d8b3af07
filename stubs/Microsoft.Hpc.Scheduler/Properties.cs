// Stand-in for the Microsoft HPC Pack scheduler API (namespace Microsoft.Hpc.Scheduler.Properties),
// written for this project: only the members DalbeVio calls. See Scheduler.cs.
using System;
using System.Collections.Generic;

namespace Microsoft.Hpc.Scheduler.Properties
{
    // No state is 0: callers switch on 0 as "no state".
    public enum JobState { Configuring = 0x1, Submitted = 0x2, Validating = 0x4, ExternalValidation = 0x8, Queued = 0x10, Running = 0x20, Finishing = 0x40, Finished = 0x80, Failed = 0x100, Canceled = 0x200, Canceling = 0x400 }

    public enum TaskState { Configuring = 0x1, Submitted = 0x2, Validating = 0x4, Queued = 0x8, Dispatching = 0x10, Running = 0x20, Finishing = 0x40, Finished = 0x80, Failed = 0x100, Canceled = 0x200, Canceling = 0x400 }

    [Flags]
    public enum UserRoles { None = 0, User = 0x1, Administrator = 0x2, JobAdministrator = 0x4 }

    // Callers spell the GPU unit both ways.
    public enum JobUnitType { Core, Socket, Node, Gpu, GPU = Gpu }

    public enum JobNodeGroupOp { Intersect, Uniform, Union }

    public enum FilterOperator { Equal, StartsWith }

    /// <summary>
    /// Names a column of a node or job; compared by reference.
    /// </summary>
    public class PropertyId
    {
    }

    public static class NodePropertyIds
    {
        public static readonly PropertyId Name = new PropertyId();
        public static readonly PropertyId NodeGroups = new PropertyId();
        public static readonly PropertyId NumCores = new PropertyId();
        public static readonly PropertyId NumSockets = new PropertyId();
        public static readonly PropertyId MemorySize = new PropertyId();
        public static readonly PropertyId NumGpus = new PropertyId();
    }

    public static class JobPropertyIds
    {
        public static readonly PropertyId Owner = new PropertyId();
        public static readonly PropertyId Name = new PropertyId();
    }

    public class PropertyIdCollection : List<PropertyId>
    {
    }

    public class StoreProperty
    {
        public StoreProperty(PropertyId id, object value)
        {
            Id = id;
            Value = value;
        }

        public PropertyId Id { get; }
        public object Value { get; }
    }

    /// <summary>
    /// One row of an enumeration, holding only the columns that were asked for.
    /// </summary>
    public class PropertyRow
    {
        private Dictionary<PropertyId, StoreProperty> m_Properties = new Dictionary<PropertyId, StoreProperty>();

        internal PropertyRow(IEnumerable<StoreProperty> properties)
        {
            foreach (StoreProperty property in properties) m_Properties.Add(property.Id, property);
        }

        public StoreProperty this[PropertyId id]
        {
            get { return m_Properties[id]; }
        }
    }
}
