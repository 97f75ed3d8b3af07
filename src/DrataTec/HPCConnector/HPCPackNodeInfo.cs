/*
 * Holds a snapshot of one HPC Pack node: its name, its core, socket, GPU and memory counts, and
 * its node group names. It is loaded either in bulk through a node enumerator or from a single
 * ISchedulerNode. The node group names drive the rest: operatingSystem and isComputeNode derive
 * platform and eligibility from fixed group names, and the calculator uses both to filter nodes.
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
    public class HPCPackNodeInfo
    {
        public string name;
        public int cores;
        public int sockets;
        public int gpus;
        public long memory;
        public List<string> nodeGroups;

        /// <summary>
        /// Requests only the six listed properties for each node, opens the enumerator with no
        /// filter or sort, and builds one entry per returned row.
        /// </summary>
        public static IList<HPCPackNodeInfo> fromIScheduler(IScheduler scheduler)
        {
            PropertyIdCollection nodeInfoPropertyIds = new PropertyIdCollection();
            nodeInfoPropertyIds.Add(NodePropertyIds.Name);
            nodeInfoPropertyIds.Add(NodePropertyIds.NodeGroups);
            nodeInfoPropertyIds.Add(NodePropertyIds.NumCores);
            nodeInfoPropertyIds.Add(NodePropertyIds.NumSockets);
            nodeInfoPropertyIds.Add(NodePropertyIds.MemorySize);
            nodeInfoPropertyIds.Add(NodePropertyIds.NumGpus);

            ISchedulerRowEnumerator nodes = scheduler.OpenNodeEnumerator(nodeInfoPropertyIds, null, null);

            List<HPCPackNodeInfo> nodeInfos = new List<HPCPackNodeInfo>();
            foreach (PropertyRow node in nodes)
            {
                nodeInfos.Add(fromISchedulerPropertyRow(node));
            }
            return nodeInfos;
        }
        /// <summary>
        /// The casts assume the scheduler returns exactly these types. NodeGroups arrives as one
        /// comma-separated string with empty entries dropped, so "A,,B" gives two groups.
        /// </summary>
        private static HPCPackNodeInfo fromISchedulerPropertyRow(PropertyRow schedulerPropertyRow)
        {
            string name = (string)schedulerPropertyRow[NodePropertyIds.Name].Value;
            int cores = (int)schedulerPropertyRow[NodePropertyIds.NumCores].Value;
            int sockets = (int)schedulerPropertyRow[NodePropertyIds.NumSockets].Value;
            long memory = (long)schedulerPropertyRow[NodePropertyIds.MemorySize].Value;
            int gpus = (int)schedulerPropertyRow[NodePropertyIds.NumGpus].Value;

            string groups = (string)schedulerPropertyRow[NodePropertyIds.NodeGroups].Value;
            List<string> nodeGroups = groups.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            return new HPCPackNodeInfo(name, cores, sockets, gpus, memory, nodeGroups);
        }

        public static HPCPackNodeInfo fromISchedulerNode(ISchedulerNode node)
        {
            // Refresh reloads the node's properties before they are read; GPUs are set to 0 on
            // this path.
            node.Refresh();
            return new HPCPackNodeInfo(node.Name, node.NumberOfCores, node.NumberOfSockets, 0, node.MemorySize, node.NodeGroups.ToList());
        }

        public HPCPackNodeInfo(string name, int cores, int sockets, int gpus, long memory, List<string> nodeGroups)
        {
            this.name = name;
            this.cores = cores;
            this.sockets = sockets;
            this.gpus = gpus;
            this.memory = memory;
            this.nodeGroups = nodeGroups;
        }

        public OperatingSystem operatingSystem()
        {
            // Any node outside the LinuxNodes group is treated as Windows.
            return nodeGroups.Contains("LinuxNodes") ? OperatingSystem.Linux : OperatingSystem.Windows;
        }

        public int estCoresPerSocket()
        {
            // Integer division truncates, so 10 cores on 4 sockets gives 2; zero sockets throws
            // DivideByZeroException.
            return cores / sockets;
        }

        public bool isComputeNode()
        {
            // Membership in any one of these four groups marks a node as usable for jobs.
            return nodeGroups.Contains("ComputeNodes") || nodeGroups.Contains("WorkstationNodes")
                        || nodeGroups.Contains("UnmanagedServerNodes") || nodeGroups.Contains("LinuxNodes");
        }
    }
}
