/*
 * Works out the resource range a job can request from a cluster, given a snapshot of its nodes and
 * the job's own constraints. A constructor indexes the nodes by name and by node group, and the
 * setters record the job's bounds. calculateJobLimits then picks the nodes that match the
 * requested platforms, the node groups and their operator, the requested node names, and the
 * per-node memory and core ranges. The matching nodes are merged through HPCPackJobLimits.combine,
 * and the result is clamped to the job-wide bounds by limitParameters. The fields are read only
 * when calculateJobLimits runs, so setters must be called before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Hpc.Scheduler;
using Microsoft.Hpc.Scheduler.Properties;

using Utilities;
using OperatingSystem = Utilities.OperatingSystem;

namespace DrataTec.HPCConnector
{
    /**
     * LIMITATIONS of job matching properties
     * - min and max cores inside one node can't be set
     **/
    public class HPCPackJobLimitsCalculator
    {
        // set more jobs than HPCPack available core count prevents simulations where high number of cores of job parameters were prevented by HPCPack
        private int m_MinCores;
        private int m_MinSockets;
        private int m_MinGPUs;
        private int m_MinNodes;
        private long m_MinMemory;

        /// <summary>
        /// Max bounds start at MaxValue and min bounds at 0, so limitParameters leaves the
        /// node-derived values as they are until a setter narrows them.
        /// </summary>
        private int m_MaxCores = int.MaxValue;
        private int m_MaxSockets = int.MaxValue;
        private int m_MaxGPUs = int.MaxValue;
        private int m_MaxNodes = int.MaxValue;
        private long m_MaxMemory = long.MaxValue;

        /// <summary>
        /// An empty group list means node groups are ignored and every node of the requested
        /// platforms is considered.
        /// </summary>
        IList<string> m_NodeGroups = new List<string>();
        private JobNodeGroupOp m_NodeGroupOperator;
        /// <summary>
        /// Passed to combine as singleNode: true takes the larger side of each total, false adds
        /// totals across nodes.
        /// </summary>
        private bool m_IsSingleNode;

        private int m_MinCoresPerNode;
        private long m_MinMemoryPerNode;
        /// <summary>
        /// Empty means no restriction by name; otherwise only listed nodes are used.
        /// </summary>
        IList<string> m_RequestedNodes = new List<string>();

        private int m_MaxCoresPerNode = int.MaxValue;
        private long m_MaxMemoryPerNode = long.MaxValue;

        /// <summary>
        /// Maps a group name to its node names; calculateJobLimits takes node sets from here and
        /// each node's details from m_Nodes.
        /// </summary>
        private IDictionary<string,SortedSet<string>> m_NodesInGroup;
        private IDictionary<string, HPCPackNodeInfo > m_Nodes;

        /// <summary>
        /// Builds both indexes from a flat node list, adding each node to every group it lists. A
        /// duplicate node name makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public HPCPackJobLimitsCalculator(IList<HPCPackNodeInfo> nodes)
        {
            m_NodesInGroup = new Dictionary<string, SortedSet<string>>();
            m_Nodes = new Dictionary<string, HPCPackNodeInfo>();

            foreach(HPCPackNodeInfo nodeInfo in nodes)
            {
                m_Nodes.Add(nodeInfo.name, nodeInfo);
                foreach (string nodeGroup in nodeInfo.nodeGroups)
                {
                    SortedSet<string> nodesInGroup;
                    if(m_NodesInGroup.TryGetValue(nodeGroup,out nodesInGroup))
                    {
                        nodesInGroup.Add(nodeInfo.name);
                    }
                    else
                    {
                        m_NodesInGroup.Add(nodeGroup, new SortedSet<string>() { nodeInfo.name });
                    }
                }
            }

        }
        /// <summary>
        /// Same indexing as the list constructor, but keyed by each value's own name rather than by
        /// the dictionary key.
        /// </summary>
        public HPCPackJobLimitsCalculator(IDictionary<string,HPCPackNodeInfo> nodes)
        {
            m_NodesInGroup = new Dictionary<string, SortedSet<string>>();
            
            m_Nodes = new Dictionary<string, HPCPackNodeInfo>();

            foreach (KeyValuePair<string,HPCPackNodeInfo> entry in nodes)
            {
                m_Nodes.Add(entry.Value.name, entry.Value);
                foreach (string nodeGroup in entry.Value.nodeGroups)
                {
                    SortedSet<string> nodesInGroup;
                    if (m_NodesInGroup.TryGetValue(nodeGroup, out nodesInGroup))
                    {
                        nodesInGroup.Add(entry.Value.name);
                    }
                    else
                    {
                        m_NodesInGroup.Add(nodeGroup, new SortedSet<string>() { entry.Value.name });
                    }
                }
            }

        }

        /// <summary>
        /// Keeps the caller's dictionaries as they are, so later changes the caller makes to them
        /// are seen by this calculator.
        /// </summary>
        public HPCPackJobLimitsCalculator(IDictionary <string, SortedSet<string>> nodesInGroup, IDictionary<string, HPCPackNodeInfo> nodes)
        {
            m_NodesInGroup = nodesInGroup;
            m_Nodes = nodes;
        }
        /// <summary>
        /// Uses the group map as given and only indexes the node list by name; duplicate names
        /// throw ArgumentException.
        /// </summary>
        public HPCPackJobLimitsCalculator(IDictionary<string, SortedSet<string>> nodesInGroup, IList<HPCPackNodeInfo> nodes)
        {
            m_NodesInGroup = nodesInGroup;
            m_Nodes = new Dictionary<string, HPCPackNodeInfo>();
            foreach( HPCPackNodeInfo node in nodes)
            {
                m_Nodes.Add(node.name,node);
            }
        }
        public void setRequestedNodes(IList<string> requestedNodes)
        {
            m_RequestedNodes = requestedNodes;
        }
        public void setNodeGroupOp(JobNodeGroupOp nodeGroupOp)
        {
            m_NodeGroupOperator = nodeGroupOp;
        }
        public void setNodeGroups(IList<string> nodeGroups)
        {
            m_NodeGroups = nodeGroups;
        }
        public void setIsSingleNode(bool isSingleNode)
        {
            m_IsSingleNode = isSingleNode;
        }
        public void setMinMemoryPerNode(long minMemory)
        {
            // Negative input is raised to 0, which lets every node pass the minimum memory test.
            m_MinMemoryPerNode = Math.Max(minMemory, 0);
        }
        public void setMaxMemoryPerNode(long maxMemory)
        {
            // Negative input becomes 0, so only nodes reporting zero memory would pass the maximum
            // test.
            m_MaxMemoryPerNode = Math.Max(maxMemory, 0);
        }
        public void clearMaxMemoryPerNode()
        {
            m_MaxMemoryPerNode = long.MaxValue;
        }
        public void clearMinMemoryPerNode()
        {
            m_MinMemoryPerNode = 0;
        }
        public void setMinCoresPerNode(int minCoresPerNode)
        {
            m_MinCoresPerNode = Math.Max(minCoresPerNode, 0);
        }
        public void setMaxCoresPerNode(int maxCoresPerNode)
        {
            m_MaxCoresPerNode = maxCoresPerNode;
        }
        /// <summary>
        /// After this, every node passes the minimum check, because the node test needs
        /// m_MinCoresPerNode &lt;= cores.
        /// </summary>
        public void clearMinCoresPerNode()
        {
            m_MinCoresPerNode = 0;
        }
        /// <summary>
        /// After this, every node passes the maximum check.
        /// </summary>
        public void clearMaxCoresPerNode()
        {
            m_MaxCoresPerNode = int.MaxValue;
        }
        /// <summary>
        /// These job-wide bounds never filter individual nodes; they are applied only to the merged
        /// result in limitParameters.
        /// </summary>
        public void setMinCores(int minCores)
        {
            m_MinCores = minCores;
        }
        public void setMaxCores(int maxCores)
        {
            m_MaxCores = maxCores;
        }
        public void setMinSockets(int minSockets)
        {
            m_MinSockets = minSockets;
        }
        public void setMaxSockets(int maxSockets)
        {
            m_MaxSockets = maxSockets;
        }
        public void setMinGPUs(int minGPUs)
        {
            m_MinGPUs = minGPUs;
        }
        public void setMaxGPUs(int maxGPUs)
        {
            m_MaxGPUs = maxGPUs;
        }
        public void setMinNodes(int minNodes)
        {
            m_MinNodes = minNodes;
        }
        public void setMaxNodes(int maxNodes)
        {
            m_MaxNodes = maxNodes;
        }
        public void setMinMemory(long minMemory)
        {
            m_MinMemory = minMemory;
        }
        public void setMaxMemory(long maxMemory)
        {
            m_MaxMemory = maxMemory;
        }

        /// <summary>
        /// Returns each distinct operating system among all known nodes, ignoring group and job
        /// filters.
        /// </summary>
        public SortedSet<OperatingSystem> operatingSystems()
        {
            SortedSet<OperatingSystem> systems = new SortedSet<OperatingSystem>();
            foreach (KeyValuePair<string, HPCPackNodeInfo> entry in m_Nodes)
            {
                systems.Add(entry.Value.operatingSystem());
            }
            return systems;
        }

        /// <summary>
        /// Narrows a result in place to the job-wide bounds: each max takes the smaller value and
        /// each min the larger. Example: nodes giving maxCores 24 with setMaxCores(16) yield 16. A
        /// null input is returned as null.
        /// </summary>
        private HPCPackJobLimits limitParameters(HPCPackJobLimits results)
        {
            if (results == null)
            {
                return null;
            }
            // unlimited range and job limits in Scheduler are not compatible
            results.maxCores = Math.Min(results.maxCores, m_MaxCores);
            results.minCores = Math.Max(results.minCores, m_MinCores);
            results.maxSockets = Math.Min(results.maxSockets, m_MaxSockets);
            results.minSockets = Math.Max(results.minSockets, m_MinSockets);
            results.maxGPUs = Math.Min(results.maxGPUs, m_MaxGPUs);
            results.minGPUs = Math.Max(results.minGPUs, m_MinGPUs);
            results.maxNodes = Math.Min(results.maxNodes, m_MaxNodes);
            results.minNodes = Math.Max(results.minNodes, m_MinNodes);
            results.maxMemory = Math.Min(results.maxMemory, m_MaxMemory);
            results.minMemory = Math.Max(results.minMemory, m_MinMemory);

            // small amount of properties (for example only maxMemory) is not enough for job submit -> some info from HPCPack
            if (results.maxGPUs == 0)
            {
                // fromNodeInfo sets each min to 1, so a resource absent from every node would
                // otherwise read 1..0; zeroing the min keeps it 0..0. The same applies to sockets,
                // nodes and memory below.
                results.minGPUs = 0;
            }
            if (results.maxSockets == 0)
            {
                results.minSockets = 0;
            }
            if (results.maxNodes == 0)
            {
                results.minNodes = 0;
            }
            if (results.maxMemory == 0)
            {
                results.minMemory = 0;
            }

            return results;
        }
        /// <summary>
        /// Returns an empty, invalid instance when no node runs the requested platforms. It returns
        /// null when such nodes exist but none pass the group, name and per-node filters.
        /// </summary>
        public HPCPackJobLimits calculateJobLimits(SortedSet<OperatingSystem> platforms)
        {
            SortedSet<string> platformNodes = platformNodeList(platforms);
            if (platformNodes.Count == 0)
            {
                return new HPCPackJobLimits();
            }
            if (m_NodeGroups.Count == 0)
            { // all nodes with required OperatingSystem
                return calculateJobLimits(platformNodes);
            }

            // Uniform means the job must fit inside one group. Each group is evaluated alone on
            // its platform nodes, and the per-group results are merged with singleNode true, so
            // the larger totals win instead of adding up across groups.
            if (m_NodeGroupOperator == JobNodeGroupOp.Uniform)
            {
                HPCPackJobLimits results = null;
                // job runs within one of the node groups - compute limits for each group
                foreach (string nodeGroup in m_NodeGroups)
                {
                    // getNodesInGroup returns an empty set for an unknown group, which yields null
                    // here, and combine then ignores it.
                    SortedSet<string> platformNodesInGroup = new SortedSet<string>(getNodesInGroup(nodeGroup).Intersect(platformNodes));
                    HPCPackJobLimits limitsInGroup = calculateJobLimits(platformNodesInGroup);

                    // different job limits - merge
                    results = HPCPackJobLimits.combine(results, limitsInGroup, true);
                }

                // The merged limits are clamped once more to the job-wide bounds.
                return limitParameters(results);
            }
            else // JobNodeGroupOp.Intersect, JobNodeGroupOp.Union
            {
                // calculate nodes to be used for job finding from nodes in the groups
                SortedSet<string> nodeList = null;
                foreach (string nodeGroup in m_NodeGroups)
                {
                    // The first group seeds the set as a copy, so the sets stored in
                    // m_NodesInGroup are not changed by the later IntersectWith and UnionWith
                    // calls. m_NodeGroups is non-empty here, so nodeList is set before the loop
                    // ends.
                    if (nodeList == null)
                    {
                        nodeList = new SortedSet<string>(getNodesInGroup(nodeGroup));
                        continue;
                    }
                    switch (m_NodeGroupOperator)
                    {
                        case JobNodeGroupOp.Intersect:
                            nodeList.IntersectWith(getNodesInGroup(nodeGroup));
                            break;
                        case JobNodeGroupOp.Union:
                            nodeList.UnionWith(getNodesInGroup(nodeGroup));
                            break;
                        default:
                            // Reached only for the second or a later group, when the operator is
                            // neither Intersect nor Union.
                            throw new NotImplementedException();
                    }
                }

                // available nodes run at same platform
                nodeList.IntersectWith(platformNodes);

                // limits for this node group combination
                return calculateJobLimits(nodeList);
            }
        }
        /// <summary>
        /// Merges into one result each named node that exists in m_Nodes, appears in
        /// m_RequestedNodes when that list is non-empty, is a compute node, and lies within the
        /// per-node memory and core ranges. Returns null for an empty set or when no node passes.
        /// </summary>
        private HPCPackJobLimits calculateJobLimits(SortedSet<string> nodeNames)
        {
            if(nodeNames.Count == 0)
            {
                return null;
            }

            HPCPackJobLimits results = null;
            foreach (string nodeName in nodeNames)
            {
                HPCPackNodeInfo nodeInfo;
                // Names not present in m_Nodes, for example from a group map handed to a
                // constructor, are skipped without error.
                if (m_Nodes.TryGetValue(nodeName,out nodeInfo))
                {
                    if( m_RequestedNodes.Count > 0 && !m_RequestedNodes.Contains(nodeName))
                    {
                        continue;
                    }
                    // not login node,manager on Windows and job head
                    // - I don't know another better way to determinate compute node - scheduler can't reseve nodes
                    //   with custom drain state and will select nodes without it in multiple region
                    //   - at least one nodegroup "..Nodes should be set
                    if (nodeInfo.isComputeNode()
                        && m_MinMemoryPerNode <= nodeInfo.memory
                        && m_MaxMemoryPerNode >= nodeInfo.memory
                        && m_MinCoresPerNode <= nodeInfo.cores
                        && m_MaxCoresPerNode >= nodeInfo.cores)
                    {
                        // Each node enters as its own single-node range, and m_IsSingleNode
                        // decides whether totals take the maximum or the sum.
                        results = HPCPackJobLimits.combine(results, HPCPackJobLimits.fromNodeInfo(nodeInfo), m_IsSingleNode);
                    }
                }
            }
            return limitParameters(results);
        }
        /// <summary>
        /// Collects the names of nodes whose operating system, derived from their node groups, is
        /// in the requested set; an empty set gives no nodes.
        /// </summary>
        private SortedSet<string> platformNodeList(SortedSet<OperatingSystem> platforms)
        {
            SortedSet<string> nodes = new SortedSet<string>();
            foreach (KeyValuePair<string,HPCPackNodeInfo> entry in m_Nodes)
            {
                if(platforms.Contains(entry.Value.operatingSystem()))
                {
                    nodes.Add(entry.Key);
                }
            }
            return nodes;
        }
        /// <summary>
        /// Returns the stored set itself rather than a copy, so callers must not modify it; an
        /// unknown group yields a new empty set.
        /// </summary>
        private SortedSet<string> getNodesInGroup(string nodeGroup)
        {
            SortedSet<string> groupNodes;
            if (m_NodesInGroup.TryGetValue(nodeGroup,out groupNodes))
            {
                return groupNodes;
            }
            return new SortedSet<string>();
        }
    }
}
