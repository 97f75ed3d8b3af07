/*
 * Describes the range of resources a job may request on a set of HPC Pack nodes. It holds min and
 * max totals of cores, sockets, GPUs, nodes and memory, per-node and per-socket ranges, the node
 * names and the operating systems covered. fromNodeInfo turns one node into such a range. combine
 * merges two ranges, either as alternatives when the job fits on one node or as a pool where
 * resources add up. The calculator folds eligible nodes through combine, so a merged instance
 * stands for a whole node set. An instance with no platforms or no cores is invalid and is skipped
 * while merging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;
using OperatingSystem = Utilities.OperatingSystem;

namespace DrataTec.HPCConnector
{
    public class HPCPackJobLimits
    {
        /// <summary>
        /// All limits default to zero, and solvePlatforms starts empty, so a freshly constructed
        /// instance fails isValid.
        /// </summary>
        public int minCoresPerNode = 0;
        public int maxCoresPerNode = 0;
        public int minSocketsPerNode = 0;
        public int maxSocketsPerNode = 0;
        public int minGPUsPerNode = 0;
        public int maxGPUsPerNode = 0;
        public int minCoresPerSocket = 0;
        public int maxCoresPerSocket = 0;
        public long minMemoryPerNode = 0;
        public long maxMemoryPerNode = 0;
        public int minCores = 0;
        public int maxCores = 0;
        public int minSockets = 0;
        public int maxSockets = 0;
        public int minGPUs = 0;
        public int maxGPUs = 0;
        public int minNodes = 0;
        public int maxNodes = 0;
        public long minMemory = 0;
        public long maxMemory = 0;
        public SortedSet<string> nodes = new SortedSet<string>();
        public SortedSet<OperatingSystem> solvePlatforms = new SortedSet<OperatingSystem>();
        /// <summary>
        /// True while the job must stay on one operating system; combine clears it when pooled
        /// inputs cover different platform sets or either input already had it cleared.
        /// </summary>
        public bool singlePlatformJobRun = true;

        /// <summary>
        /// Totals run from 1 up to the node's own count, while the per-node and per-socket ranges
        /// collapse to the node's exact values. minGPUs is 1 even for a node without GPUs;
        /// limitParameters in the calculator resets it to 0 when maxGPUs is 0.
        /// </summary>
        public static HPCPackJobLimits fromNodeInfo(HPCPackNodeInfo node)
        {
            // one node in node group that has defined requirmenets for jobs - compute it's properties as job's properties limits
            HPCPackJobLimits jobLimits = new HPCPackJobLimits()
            {
                minCores = 1,
                maxCores = node.cores,
                minGPUs = 1,
                maxGPUs = node.gpus,
                minMemory = 1,
                maxMemory = node.memory,
                minSockets = 1,
                maxSockets = node.sockets,
                minNodes = 1,
                maxNodes = 1,
                minCoresPerNode = node.cores
            };
            jobLimits.maxCoresPerNode = jobLimits.minCoresPerNode;
            jobLimits.minGPUsPerNode = node.gpus;
            jobLimits.maxGPUsPerNode = jobLimits.minGPUsPerNode;
            jobLimits.minMemoryPerNode = node.memory;
            jobLimits.maxMemoryPerNode = jobLimits.minMemoryPerNode;
            jobLimits.minSocketsPerNode = node.sockets;
            jobLimits.maxSocketsPerNode = jobLimits.minSocketsPerNode;
            jobLimits.minCoresPerSocket = node.estCoresPerSocket();
            jobLimits.maxCoresPerSocket = jobLimits.minCoresPerSocket;

            jobLimits.solvePlatforms = new SortedSet<OperatingSystem>() { node.operatingSystem() };
            jobLimits.singlePlatformJobRun = true;
            jobLimits.nodes = new SortedSet<string>() { node.name };
            return jobLimits;
        }
        /// <summary>
        /// Usable only with at least one platform and at least one core; combine relies on this to
        /// ignore empty inputs.
        /// </summary>
        public bool isValid()
        {
            return solvePlatforms.Count > 0 && maxCores > 0;
        }
        /// <summary>
        /// If one side is null or invalid, the other side is returned unchanged, even when it is
        /// null or invalid too. A new instance is built only when both sides are valid.
        /// </summary>
        public static HPCPackJobLimits combine(HPCPackJobLimits lhs, HPCPackJobLimits rhs, bool singleNode)
        {
            if(lhs == null || !lhs.isValid())
            {
                return rhs;
            }
            if(rhs == null || !rhs.isValid())
            {
                return lhs;
            }

            HPCPackJobLimits limits = new HPCPackJobLimits();

            // The job runs on one node, so totals take the larger side. Example: nodes with 8 and
            // 16 cores give maxCores 16 and maxNodes 1.
            if (singleNode)
            {
                limits.maxCores = Math.Max(lhs.maxCores, rhs.maxCores);
                limits.maxGPUs = Math.Max(lhs.maxGPUs, rhs.maxGPUs);
                limits.maxSockets = Math.Max(lhs.maxSockets, rhs.maxSockets);
                limits.maxNodes = Math.Max(lhs.maxNodes, rhs.maxNodes);
                limits.maxMemory = Math.Max(lhs.maxMemory, rhs.maxMemory);

                // region that contains nodes from both groups - job can be run on each platform
                limits.singlePlatformJobRun = lhs.singlePlatformJobRun && rhs.singlePlatformJobRun;
            }
            else
            {
                // The job may span nodes, so totals add up: the same two nodes give maxCores 24
                // and maxNodes 2.
                limits.maxCores = lhs.maxCores + rhs.maxCores;
                limits.maxGPUs = lhs.maxGPUs + rhs.maxGPUs;
                limits.maxSockets = lhs.maxSockets + rhs.maxSockets;
                limits.maxNodes = lhs.maxNodes + rhs.maxNodes;
                limits.maxMemory = lhs.maxMemory + rhs.maxMemory;

                // job can be run only on one platform
                limits.singlePlatformJobRun = (lhs.singlePlatformJobRun && rhs.singlePlatformJobRun && lhs.solvePlatforms.SetEquals(rhs.solvePlatforms));
            }
            // In both modes, minimums take the smaller side, and the per-node and per-socket
            // ranges widen to cover both inputs.
            limits.minCores = Math.Min(lhs.minCores, rhs.minCores);
            limits.minGPUs = Math.Min(lhs.minGPUs, rhs.minGPUs);
            limits.minSockets = Math.Min(lhs.minSockets, rhs.minSockets);
            limits.minNodes = Math.Min(lhs.minNodes, rhs.minNodes);
            limits.minMemory = Math.Min(lhs.minMemory, rhs.minMemory);

            limits.minCoresPerNode = Math.Min(lhs.minCoresPerNode,rhs.minCoresPerNode);
            limits.maxCoresPerNode = Math.Max(lhs.maxCoresPerNode, rhs.maxCoresPerNode);
            limits.minGPUsPerNode = Math.Min(lhs.minGPUsPerNode, rhs.minGPUsPerNode);
            limits.maxGPUsPerNode = Math.Max(lhs.maxGPUsPerNode, rhs.maxGPUsPerNode);
            limits.minSocketsPerNode = Math.Min(lhs.minSocketsPerNode, rhs.minSocketsPerNode);
            limits.maxSocketsPerNode = Math.Max(lhs.maxSocketsPerNode, rhs.maxSocketsPerNode);
            limits.minCoresPerSocket = Math.Min(lhs.minCoresPerSocket, rhs.minCoresPerSocket);
            limits.maxCoresPerSocket = Math.Max(lhs.maxCoresPerSocket, rhs.maxCoresPerSocket);
            limits.minMemoryPerNode = Math.Min(lhs.minMemoryPerNode, rhs.minMemoryPerNode);
            limits.maxMemoryPerNode = Math.Max(lhs.maxMemoryPerNode, rhs.maxMemoryPerNode);

            // New sets are built, so the result does not share its platform or node sets with
            // either input.
            limits.solvePlatforms = new SortedSet<OperatingSystem>(lhs.solvePlatforms.Union(rhs.solvePlatforms));
            limits.nodes = new SortedSet<string>(lhs.nodes.Union(rhs.nodes));
            return limits;
        }
    }
}
