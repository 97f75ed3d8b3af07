// Stand-in for the Microsoft HPC Pack scheduler API (Microsoft.Hpc.Scheduler), written for this
// project: only the members DalbeVio calls. A plain in-process scheduler: the cluster comes from the
// file named by HPCPACK_CLUSTER_FILE (see Cluster.cs), jobs live in memory for the life of the
// process and nothing is executed. A job is Configuring when created or added or configured again,
// Queued when submitted and Canceled when cancelled; each change raises the job's OnJobState.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.Hpc.Scheduler.Properties;

namespace Microsoft.Hpc.Scheduler
{
    public enum ConnectMethod { NetTcpRequired, NetNamedPipeRequired }

    public enum ConnectionEventCode { Disconnected, Unauthorized }

    public class ConnectionEventArg : EventArgs
    {
        public ConnectionEventCode Code { get; }
        public Exception Exception { get; }
    }

    public interface IServerVersion
    {
        int Major { get; }
        int Minor { get; }
        int Build { get; }
        int Revision { get; }
    }

    class ServerVersion : IServerVersion
    {
        private Version m_Version;

        public ServerVersion(Version version)
        {
            m_Version = version;
        }

        public int Major { get { return m_Version.Major; } }
        public int Minor { get { return m_Version.Minor; } }
        public int Build { get { return m_Version.Build; } }
        public int Revision { get { return m_Version.Revision; } }
    }

    public class SchedulerConnectionContext
    {
        public SchedulerConnectionContext(string headNode) : this(headNode, CancellationToken.None)
        {
        }

        public SchedulerConnectionContext(string headNode, CancellationToken token)
        {
            HeadNode = headNode;
            Token = token;
        }

        public string HeadNode { get; }
        public CancellationToken Token { get; }
    }

    public interface IScheduler
    {
        Task ConnectAsync(SchedulerConnectionContext context);
        Task ConnectAsync(SchedulerConnectionContext context, ConnectMethod method);
        void SetInterfaceMode(bool isConsole, IntPtr hwnd);
        event EventHandler<ConnectionEventArg> OnSchedulerReconnect;
        string GetActiveHeadNode();
        IServerVersion GetServerVersion();
        INameValueCollection EnvironmentVariables { get; }
        INameValueCollection ClusterParameters { get; }
        UserRoles GetUserRoles();
        ISchedulerCollection GetNodeList(IFilterCollection filter, ISortCollection sort);
        ISchedulerRowEnumerator OpenNodeEnumerator(PropertyIdCollection properties, IFilterCollection filter, ISortCollection sort);
        IStringCollection GetNodeGroupList();
        IStringCollection GetNodesInNodeGroup(string nodeGroup);
        IStringCollection GetJobTemplateList();
        XmlReader GetJobTemplateXml(string templateName);
        ISchedulerJob CreateJob();
        void AddJob(ISchedulerJob job);
        ISchedulerJob OpenJob(int jobId);
        void SubmitJobById(int jobId, string userName, string password);
        void CancelJob(int jobId, string message, bool force);
        void ConfigureJob(int jobId);
        IFilterCollection CreateFilterCollection();
        IIntCollection GetJobIdList(IFilterCollection filter, ISortCollection sort);
        void DeleteCachedCredentials(string userName);
        void SetCachedCredentials(string userName, string password);
        void Close();
    }

    public class Scheduler : IScheduler
    {
        // The jobs and cached credentials of this process, shared by every connection.
        private static SortedDictionary<int, SchedulerJob> s_Jobs = new SortedDictionary<int, SchedulerJob>();
        private static int s_LastJobId;
        private static Dictionary<string, string> s_Credentials = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private Cluster m_Cluster;

        public event EventHandler<ConnectionEventArg> OnSchedulerReconnect;

        public Task ConnectAsync(SchedulerConnectionContext context)
        {
            return ConnectAsync(context, context.Token);
        }

        public Task ConnectAsync(SchedulerConnectionContext context, ConnectMethod method)
        {
            return ConnectAsync(context, context.Token);
        }

        /// <summary>
        /// Only the head node the cluster file names can be connected to.
        /// </summary>
        public Task ConnectAsync(SchedulerConnectionContext context, CancellationToken token)
        {
            Cluster cluster = Cluster.load();
            if (!String.Equals(cluster.headNode, context.HeadNode, StringComparison.OrdinalIgnoreCase)) {
                throw new Exception("Unable to connect to the head node " + context.HeadNode);
            }
            m_Cluster = cluster;
            return Task.CompletedTask;
        }

        // Nothing here prompts for credentials, so the mode has no effect.
        public void SetInterfaceMode(bool isConsole, IntPtr hwnd)
        {
        }

        public string GetActiveHeadNode()
        {
            return m_Cluster.headNode;
        }

        public IServerVersion GetServerVersion()
        {
            return new ServerVersion(m_Cluster.version);
        }

        public INameValueCollection EnvironmentVariables { get { return m_Cluster.environmentVariables; } }

        public INameValueCollection ClusterParameters { get { return m_Cluster.parameters; } }

        public UserRoles GetUserRoles()
        {
            return m_Cluster.userRoles;
        }

        public ISchedulerCollection GetNodeList(IFilterCollection filter, ISortCollection sort)
        {
            return new SchedulerCollection<ISchedulerNode>(m_Cluster.nodes);
        }

        public ISchedulerRowEnumerator OpenNodeEnumerator(PropertyIdCollection properties, IFilterCollection filter, ISortCollection sort)
        {
            SchedulerRowEnumerator rows = new SchedulerRowEnumerator();
            foreach (SchedulerNode node in m_Cluster.nodes) {
                rows.Add(new PropertyRow(properties.Select(id => new StoreProperty(id, node.properties[id]))));
            }
            return rows;
        }

        public IStringCollection GetNodeGroupList()
        {
            return new StringCollection(m_Cluster.nodeGroups());
        }

        public IStringCollection GetNodesInNodeGroup(string nodeGroup)
        {
            if (!m_Cluster.nodeGroups().Contains(nodeGroup)) throw new Exception("The node group " + nodeGroup + " does not exist");
            return new StringCollection(m_Cluster.nodes.Where(n => n.NodeGroups.Contains(nodeGroup)).Select(n => n.Name));
        }

        public IStringCollection GetJobTemplateList()
        {
            return new StringCollection(m_Cluster.jobTemplates.Select(t => (string)t.Attribute("Name")));
        }

        public XmlReader GetJobTemplateXml(string templateName)
        {
            return XmlReader.Create(new StringReader(m_Cluster.jobTemplate(templateName).ToString()));
        }

        public ISchedulerJob CreateJob()
        {
            return new SchedulerJob(m_Cluster);
        }

        /// <summary>
        /// The job gets the next id and the connected user as its owner.
        /// </summary>
        public void AddJob(ISchedulerJob job)
        {
            SchedulerJob schedulerJob = (SchedulerJob)job;
            lock (s_Jobs) {
                schedulerJob.Id = ++s_LastJobId;
                s_Jobs.Add(schedulerJob.Id, schedulerJob);
            }
            schedulerJob.Owner = Environment.UserDomainName + "\\" + Environment.UserName;
            schedulerJob.setState(JobState.Configuring);
        }

        public ISchedulerJob OpenJob(int jobId)
        {
            return findJob(jobId);
        }

        public void SubmitJobById(int jobId, string userName, string password)
        {
            SchedulerJob job = findJob(jobId);
            if (job.State != JobState.Configuring) throw new Exception("Job " + jobId + " is " + job.State + " and cannot be submitted");
            job.SubmitTime = DateTime.Now;
            job.setState(JobState.Queued);
        }

        public void CancelJob(int jobId, string message, bool force)
        {
            SchedulerJob job = findJob(jobId);
            job.EndTime = DateTime.Now;
            job.setState(JobState.Canceled);
        }

        public void ConfigureJob(int jobId)
        {
            findJob(jobId).setState(JobState.Configuring);
        }

        public IFilterCollection CreateFilterCollection()
        {
            return new FilterCollection();
        }

        public IIntCollection GetJobIdList(IFilterCollection filter, ISortCollection sort)
        {
            lock (s_Jobs) {
                return new IntCollection(s_Jobs.Values.Where(j => filter == null || ((FilterCollection)filter).matches(j.getProperty)).Select(j => j.Id));
            }
        }

        public void DeleteCachedCredentials(string userName)
        {
            lock (s_Credentials) s_Credentials.Remove(userName);
        }

        public void SetCachedCredentials(string userName, string password)
        {
            lock (s_Credentials) s_Credentials[userName] = password;
        }

        public void Close()
        {
            m_Cluster = null;
        }

        private SchedulerJob findJob(int jobId)
        {
            lock (s_Jobs) {
                SchedulerJob job;
                if (!s_Jobs.TryGetValue(jobId, out job)) throw new Exception("The job " + jobId + " does not exist");
                return job;
            }
        }
    }
}
