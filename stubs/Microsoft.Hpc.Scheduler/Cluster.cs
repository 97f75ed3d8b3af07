// Stand-in for the Microsoft HPC Pack scheduler API, written for this project: the cluster a
// Scheduler connects to, read from the XML file named by HPCPACK_CLUSTER_FILE (sample: cluster.xml).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Hpc.Scheduler.Properties;

namespace Microsoft.Hpc.Scheduler
{
    public interface ISchedulerNode
    {
        string Name { get; }
        int NumberOfCores { get; }
        int NumberOfSockets { get; }
        long MemorySize { get; }
        IStringCollection NodeGroups { get; }
        void Refresh();
    }

    /// <summary>
    /// A node with its columns as the scheduler types them: memory in MB, groups comma-separated.
    /// </summary>
    class SchedulerNode : ISchedulerNode
    {
        public Dictionary<PropertyId, object> properties = new Dictionary<PropertyId, object>();

        public string Name { get { return (string)properties[NodePropertyIds.Name]; } }
        public int NumberOfCores { get { return (int)properties[NodePropertyIds.NumCores]; } }
        public int NumberOfSockets { get { return (int)properties[NodePropertyIds.NumSockets]; } }
        public long MemorySize { get { return (long)properties[NodePropertyIds.MemorySize]; } }
        public IStringCollection NodeGroups { get { return new StringCollection(((string)properties[NodePropertyIds.NodeGroups]).Split(',', StringSplitOptions.RemoveEmptyEntries)); } }

        public void Refresh()
        {
        }
    }

    /// <summary>
    /// &lt;Cluster HeadNode Version UserRoles&gt; holding EnvironmentVariable and ClusterParameter
    /// (Name, Value), Node (Name, NodeGroups, NumCores, NumSockets, MemorySize in MB, NumGpus) and
    /// JobTemplate elements, the latter in the scheduler's template XML.
    /// </summary>
    class Cluster
    {
        public string headNode;
        public Version version;
        public UserRoles userRoles;
        public NameValueCollection environmentVariables = new NameValueCollection();
        public NameValueCollection parameters = new NameValueCollection();
        public List<SchedulerNode> nodes = new List<SchedulerNode>();
        public List<XElement> jobTemplates = new List<XElement>();

        public static Cluster load()
        {
            string fileName = Environment.GetEnvironmentVariable("HPCPACK_CLUSTER_FILE");
            if (String.IsNullOrEmpty(fileName)) throw new Exception("HPCPACK_CLUSTER_FILE does not name a cluster file");

            XElement root = XElement.Load(fileName);
            Cluster cluster = new Cluster();
            cluster.headNode = (string)root.Attribute("HeadNode");
            cluster.version = Version.Parse((string)root.Attribute("Version"));
            cluster.userRoles = Enum.Parse<UserRoles>((string)root.Attribute("UserRoles") ?? "User");
            foreach (XElement e in root.Elements("EnvironmentVariable")) cluster.environmentVariables.set((string)e.Attribute("Name"), (string)e.Attribute("Value"));
            foreach (XElement e in root.Elements("ClusterParameter")) cluster.parameters.set((string)e.Attribute("Name"), (string)e.Attribute("Value"));
            foreach (XElement e in root.Elements("Node")) {
                SchedulerNode node = new SchedulerNode();
                node.properties[NodePropertyIds.Name] = (string)e.Attribute("Name");
                node.properties[NodePropertyIds.NodeGroups] = (string)e.Attribute("NodeGroups") ?? "";
                node.properties[NodePropertyIds.NumCores] = (int?)e.Attribute("NumCores") ?? 0;
                node.properties[NodePropertyIds.NumSockets] = (int?)e.Attribute("NumSockets") ?? 0;
                node.properties[NodePropertyIds.MemorySize] = (long?)e.Attribute("MemorySize") ?? 0L;
                node.properties[NodePropertyIds.NumGpus] = (int?)e.Attribute("NumGpus") ?? 0;
                cluster.nodes.Add(node);
            }
            cluster.jobTemplates.AddRange(root.Elements("JobTemplate"));
            return cluster;
        }

        public List<string> nodeGroups()
        {
            return nodes.SelectMany(n => n.NodeGroups).Distinct().ToList();
        }

        public XElement jobTemplate(string name)
        {
            XElement template = jobTemplates.FirstOrDefault(t => (string)t.Attribute("Name") == name);
            if (template == null) throw new Exception("The job template " + name + " does not exist");
            return template;
        }
    }
}
