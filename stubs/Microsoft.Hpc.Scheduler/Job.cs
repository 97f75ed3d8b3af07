// Stand-in for the Microsoft HPC Pack scheduler API (jobs and tasks), written for this project: only
// the members DalbeVio calls. Jobs live in memory and nothing is executed. See Scheduler.cs.
using System;
using System.Collections.Generic;
using Microsoft.Hpc.Scheduler.Properties;

namespace Microsoft.Hpc.Scheduler
{
    public class JobStateEventArg : EventArgs
    {
        public JobStateEventArg(int jobId)
        {
            JobId = jobId;
        }

        public int JobId { get; }
    }

    public class TaskStateEventArg : EventArgs
    {
        public int JobId { get; }
    }

    public interface ISchedulerTask
    {
        TaskState State { get; }
        string Name { get; set; }
        string CommandLine { get; set; }
        int MinimumNumberOfCores { get; set; }
        int MaximumNumberOfCores { get; set; }
        int MinimumNumberOfSockets { get; set; }
        int MaximumNumberOfSockets { get; set; }
        string StdErrFilePath { get; set; }
        string StdOutFilePath { get; set; }
        string WorkDirectory { get; set; }
        void SetEnvironmentVariable(string name, string value);
        void Refresh();
        void Commit();
    }

    public interface ISchedulerJob
    {
        int Id { get; }
        string Name { get; set; }
        string Project { get; set; }
        string JobTemplate { get; }
        string Owner { get; }
        JobState State { get; }
        int RequeueCount { get; }
        DateTime SubmitTime { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        DateTime HoldUntil { get; }
        bool HasRuntime { get; }
        int Runtime { get; set; }
        JobUnitType UnitType { get; set; }
        bool AutoCalculateMax { get; }
        bool AutoCalculateMin { get; }
        int MinimumNumberOfCores { get; set; }
        int MaximumNumberOfCores { get; set; }
        int MinimumNumberOfSockets { get; set; }
        int MaximumNumberOfSockets { get; set; }
        IIntCollection ParentJobIds { get; }
        bool IsExclusive { get; set; }
        bool SingleNode { get; set; }
        int EstimatedProcessMemory { get; set; }
        IStringCollection RequestedNodes { get; set; }
        IStringCollection SoftwareLicense { get; }
        INameValueCollection EnvironmentVariables { get; }

        event EventHandler<JobStateEventArg> OnJobState;
        event EventHandler<TaskStateEventArg> OnTaskState;

        void Refresh();
        void Commit();
        void SetCustomProperty(string name, string value);
        INameValueCollection GetCustomProperties();
        void SetEnvironmentVariable(string name, string value);
        ISchedulerCollection GetTaskList(IFilterCollection filter, ISortCollection sort, bool expandParametric);
        ISchedulerTask CreateTask();
        void AddTask(ISchedulerTask task);
        void SetJobTemplate(string templateName);
        void SetHoldUntil(DateTime holdUntil);
        void ClearHold();
    }

    class SchedulerTask : ISchedulerTask
    {
        private NameValueCollection m_EnvironmentVariables = new NameValueCollection();

        public TaskState State { get; set; } = TaskState.Configuring;
        public string Name { get; set; }
        public string CommandLine { get; set; }
        public int MinimumNumberOfCores { get; set; }
        public int MaximumNumberOfCores { get; set; }
        public int MinimumNumberOfSockets { get; set; }
        public int MaximumNumberOfSockets { get; set; }
        public string StdErrFilePath { get; set; }
        public string StdOutFilePath { get; set; }
        public string WorkDirectory { get; set; }

        public void SetEnvironmentVariable(string name, string value)
        {
            m_EnvironmentVariables.set(name, value);
        }

        // Changes apply at once, so there is nothing to reload or store.
        public void Refresh()
        {
        }

        public void Commit()
        {
        }
    }

    /// <summary>
    /// Every change applies at once to the one object the scheduler keeps, so OpenJob returns it
    /// with all its data and Refresh and Commit have nothing to do.
    /// </summary>
    class SchedulerJob : ISchedulerJob
    {
        private Cluster m_Cluster;
        private int m_Runtime;
        private List<ISchedulerTask> m_Tasks = new List<ISchedulerTask>();
        private NameValueCollection m_CustomProperties = new NameValueCollection();
        private NameValueCollection m_EnvironmentVariables = new NameValueCollection();

        public SchedulerJob(Cluster cluster)
        {
            m_Cluster = cluster;
        }

        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Project { get; set; } = "";
        public string JobTemplate { get; private set; } = "Default";
        public string Owner { get; set; } = "";
        public JobState State { get; private set; } = JobState.Configuring;
        public int RequeueCount { get; }
        public DateTime SubmitTime { get; set; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; set; }
        public DateTime HoldUntil { get; private set; }
        public bool HasRuntime { get; private set; }
        public int Runtime {
            get { return m_Runtime; }
            set { m_Runtime = value; HasRuntime = true; }
        }
        public JobUnitType UnitType { get; set; }
        public bool AutoCalculateMax { get; }
        public bool AutoCalculateMin { get; }
        public int MinimumNumberOfCores { get; set; }
        public int MaximumNumberOfCores { get; set; }
        public int MinimumNumberOfSockets { get; set; }
        public int MaximumNumberOfSockets { get; set; }
        public IIntCollection ParentJobIds { get; } = new IntCollection();
        public bool IsExclusive { get; set; }
        public bool SingleNode { get; set; }
        public int EstimatedProcessMemory { get; set; }
        public IStringCollection RequestedNodes { get; set; } = new StringCollection();
        public IStringCollection SoftwareLicense { get; } = new StringCollection();
        public INameValueCollection EnvironmentVariables { get { return m_EnvironmentVariables; } }

        public event EventHandler<JobStateEventArg> OnJobState;
        public event EventHandler<TaskStateEventArg> OnTaskState;

        /// <summary>
        /// The tasks follow the job's state; the job's handlers hear of every change.
        /// </summary>
        public void setState(JobState state)
        {
            State = state;
            foreach (SchedulerTask task in m_Tasks) task.State = Enum.Parse<TaskState>(state.ToString());
            OnJobState?.Invoke(this, new JobStateEventArg(Id));
        }

        public object getProperty(PropertyId id)
        {
            if (id == JobPropertyIds.Owner) return Owner;
            if (id == JobPropertyIds.Name) return Name;
            throw new Exception("Unsupported job property");
        }

        public void Refresh()
        {
        }

        public void Commit()
        {
        }

        // An empty value removes the property.
        public void SetCustomProperty(string name, string value)
        {
            if (String.IsNullOrEmpty(value)) {
                m_CustomProperties.RemoveAll(v => v.Name == name);
            } else {
                m_CustomProperties.set(name, value);
            }
        }

        public INameValueCollection GetCustomProperties()
        {
            return m_CustomProperties;
        }

        public void SetEnvironmentVariable(string name, string value)
        {
            m_EnvironmentVariables.set(name, value);
        }

        public ISchedulerCollection GetTaskList(IFilterCollection filter, ISortCollection sort, bool expandParametric)
        {
            return new SchedulerCollection<ISchedulerTask>(m_Tasks);
        }

        public ISchedulerTask CreateTask()
        {
            return new SchedulerTask();
        }

        public void AddTask(ISchedulerTask task)
        {
            m_Tasks.Add(task);
        }

        public void SetJobTemplate(string templateName)
        {
            m_Cluster.jobTemplate(templateName);
            JobTemplate = templateName;
        }

        public void SetHoldUntil(DateTime holdUntil)
        {
            HoldUntil = holdUntil;
        }

        public void ClearHold()
        {
            HoldUntil = DateTime.MinValue;
        }
    }
}
