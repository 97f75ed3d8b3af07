/*
 * Serves requests for one job scheduler host through the HPC Pack scheduler API: each command id
 * arriving over the inter-process channel is parsed, its request data is decoded, and a matching
 * async method does the work and returns a typed reply. The expected order is initializeAsync to
 * connect, then updateConfigAsync to store the options, then queueInfoAsync, which fills the job
 * template and per-platform node tables that later job creation reads. Jobs are created, edited,
 * submitted, stopped, locked and hidden through those methods. They share a per-job cache of
 * scheduler objects plus two id lists for jobs added in this session and jobs hidden from the
 * client. Scheduler, job and task state changes come back as connection and job-changed events
 * sent through the base class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.Hpc.Scheduler;
using Microsoft.Hpc.Scheduler.Properties;
using Microsoft.IdentityModel.Tokens;
using Tools;
using InterProcess;
using InterProcess.Types;
using Utilities;

using OperatingSystem = Utilities.OperatingSystem;

namespace DrataTec.HPCConnector {
    /// <summary>
    /// Adapts the generic command processor to HPC Pack. It keeps one scheduler connection, the
    /// last config, and in-memory job bookkeeping, all as instance state with no locking. Each
    /// public queue method therefore relies on initializeAsync and updateConfigAsync having run on
    /// the same instance.
    /// </summary>
    internal class HPCPackIPCCommandProcessor : IPCCommandProcessor
    {

        /// <summary>
        /// Only stores the host and builds the three event delegates. Nothing connects until
        /// initializeAsync. The delegates are kept in fields so the same instances that are added
        /// with += can later be removed with -=.
        /// </summary>
        public HPCPackIPCCommandProcessor(string hostName)
        {
            m_HostName = hostName;

            m_SchedulerEventHandler = new EventHandler<ConnectionEventArg>(onSchedulerEvent);
            m_JobEventHandler = new EventHandler<JobStateEventArg>(onJobStateEvent);
            m_TaskEventHandler = new EventHandler<TaskStateEventArg>(onTaskStateEvent);
        }

        /// <summary>
        /// Holds the opened scheduler job, its task list and its metadata file id. addJob fills an
        /// entry only when the job has exactly one task and carries the metadata file id
        /// environment variable; if either check fails, the job is moved to the removed list and
        /// its cache entry is dropped.
        /// </summary>
        public class JobCacheInfo
        {
            public ISchedulerJob job;
            public IList<ISchedulerTask> tasks;
            public string metaDataFileId;
        }

        /// <summary>
        /// Entry point from the channel. It rejects any subsystem other than HPCPack and any
        /// command id that does not parse, so invokeHPCPackCommandAsync only ever sees known ids.
        /// The raw request is wrapped in HPCPackDataRequest before it is dispatched.
        /// </summary>
        public override async Task<MessageCommandReplyData> invokeCommandAsync(IPCSubSystemType subSystem, string commandId, MessageCommandRequestData commandData, ClientInfo clientInfo, ToolProgress progress = null)
        {
            if (subSystem != IPCSubSystemType.HPCPack) throw new Exception("Invalid subsytem");

            CommandId parsedCommandId = CommandId_Helper.fromString(commandId, CommandId.Unknown);
            if (parsedCommandId == CommandId.Unknown) throw new Exception("Unsupported CommandId - " + commandId);

            return await invokeHPCPackCommandAsync(parsedCommandId, new HPCPackDataRequest(commandData), clientInfo, progress);

        }

        /// <summary>
        /// Each case builds the typed request from the same raw data, awaits the worker method and
        /// turns its result into the matching reply object in a continuation. Inside the
        /// continuation, a faulted worker task has a non-null c.Exception. That value is an
        /// AggregateException, so it is rethrown as is, and the awaiting caller receives the
        /// failure wrapped in one.
        /// </summary>
        private async Task<MessageCommandReplyData> invokeHPCPackCommandAsync(CommandId commandId, MessageCommandRequestData commandData, ClientInfo clientInfo, ToolProgress progress)
        {
            switch (commandId)
            {
                case CommandId.HPCPackInitialize:
                {
                    HPCPackInitializeRequestData dataRequest = new HPCPackInitializeRequestData(commandData);
                    // The continuation runs whether the connect succeeded or failed. Checking
                    // c.Exception first means c.Result is only read on success.
                    return await initializeAsync(dataRequest.getConnectMethod(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackInitializeReplyData data = new HPCPackInitializeReplyData();
                        data.setClusterInfo(c.Result);
                        return data;
                    });

                }
                case CommandId.HPCPackTerminate:
                {
                    // terminateAsync has no result, so the reply is empty. It is still built only
                    // when the close did not fail.
                    return await terminateAsync(clientInfo, progress).ContinueWith( c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackTerminateReplyData data = new HPCPackTerminateReplyData();
                        return data;
                    });

                }
                case CommandId.HPCPackUpdateConfig:
                {
                    HPCPackUpdateConfigRequestData dataRequest = new HPCPackUpdateConfigRequestData(commandData);
                    return await updateConfigAsync(dataRequest.getConfig(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackUpdateConfigReplyData data = new HPCPackUpdateConfigReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });

                }
                case CommandId.HPCPackQueueInfo:
                {
                    HPCPackQueueInfoRequestData dataRequest = new HPCPackQueueInfoRequestData(commandData);
                    return await queueInfoAsync(dataRequest.getSolveApplications(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueInfoReplyData data = new HPCPackQueueInfoReplyData();
                        data.setQueueInfo(c.Result);
                        return data;
                    });

                }
                case CommandId.HPCPackQueueListJobIds:
                {
                    HPCPackQueueListJobIdsRequestData dataRequest = new HPCPackQueueListJobIdsRequestData(commandData);
                    // The job list mode decides whether other users' jobs and jobs from earlier
                    // sessions are included. See queueListJobIdsAsync.
                    return await queueListJobIdsAsync(dataRequest.getSolveApplications(), dataRequest.getJobListMode(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueListJobIdsReplyData data = new HPCPackQueueListJobIdsReplyData();
                        data.setJobIdList(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobAdd:
                {
                    HPCPackQueueJobAddRequestData dataRequest = new HPCPackQueueJobAddRequestData(commandData);
                    // Here the flag passed from the request decides whether the new job is
                    // submitted right away or only added to the queue in a configuring state.
                    return await queueJobAddAsync(dataRequest.getSubmitInfo(), dataRequest.getMetaDataFileId(), dataRequest.getSubmitJob(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobAddReplyData data = new HPCPackQueueJobAddReplyData();
                        data.setJobId(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobAddContinue:
                {
                    HPCPackQueueJobAddContinueRequestData dataRequest = new HPCPackQueueJobAddContinueRequestData(commandData);
                    // Continue hides the old job and then creates a brand new job from the submit
                    // info. The reply therefore carries the new job id, not the one that was sent
                    // in.
                    return await queueJobAddContinueAsync(dataRequest.getJobId(), dataRequest.getSubmitInfo(), dataRequest.getMetaDataFileId(), dataRequest.getSubmitJob(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobAddContinueReplyData data = new HPCPackQueueJobAddContinueReplyData();
                        data.setJobId(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobModify:
                {
                    HPCPackQueueJobModifyRequestData dataRequest = new HPCPackQueueJobModifyRequestData(commandData);
                    return await queueJobModifyAsync(dataRequest.getJobId(), dataRequest.getSubmitInfo(), dataRequest.getMetaDataFileId(), dataRequest.getSubmitJob(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobModifyReplyData data = new HPCPackQueueJobModifyReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobSubmit:
                {
                    HPCPackQueueJobSubmitRequestData dataRequest = new HPCPackQueueJobSubmitRequestData(commandData);
                    return await queueJobSubmitAsync(dataRequest.getJobId(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobSubmitReplyData data = new HPCPackQueueJobSubmitReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });  
                }
                case CommandId.HPCPackQueueJobStop:
                {
                    HPCPackQueueJobStopRequestData dataRequest = new HPCPackQueueJobStopRequestData(commandData);
                    return await queueJobStopAsync(dataRequest.getJobId(), dataRequest.getForce(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobStopReplyData data = new HPCPackQueueJobStopReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobRemove:
                {
                    HPCPackQueueJobRemoveRequestData dataRequest = new HPCPackQueueJobRemoveRequestData(commandData);
                    return await queueJobRemoveAsync(dataRequest.getJobId(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobRemoveReplyData data = new HPCPackQueueJobRemoveReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobInfo:
                {
                    HPCPackQueueJobInfoRequestData dataRequest = new HPCPackQueueJobInfoRequestData(commandData);
                    // The job id is taken from the metadata, not from a separate field.
                    // queueJobInfoAsync parses it as an integer before its own try block, so a
                    // non-numeric id fails the whole command.
                    DataJobMetaData dataJobMetaData = dataRequest.getJobMetaData();
                    return await queueJobInfoAsync(dataJobMetaData, clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobInfoReplyData data = new HPCPackQueueJobInfoReplyData();
                        data.setJobInfo(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobLock:
                {
                    HPCPackQueueJobLockRequestData dataRequest = new HPCPackQueueJobLockRequestData(commandData);
                    return await queueJobLockAsync(dataRequest.getJobId(), dataRequest.getForce(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobLockReplyData data = new HPCPackQueueJobLockReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobUnlock:
                {
                    HPCPackQueueJobUnlockRequestData dataRequest = new HPCPackQueueJobUnlockRequestData(commandData);
                    return await queueJobUnlockAsync(dataRequest.getJobId(), dataRequest.getForce(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobUnlockReplyData data = new HPCPackQueueJobUnlockReplyData();
                        data.setSuccess(c.Result);
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobLockInfo:
                {
                    HPCPackQueueJobLockInfoRequestData dataRequest = new HPCPackQueueJobLockInfoRequestData(commandData);
                    return await queueJobLockInfoAsync(dataRequest.getJobId(), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobLockInfoReplyData data = new HPCPackQueueJobLockInfoReplyData();
                        // The result is a SimpleOptional used in a boolean test. When it holds a
                        // value, that value is rewrapped in a new optional; otherwise an empty
                        // optional is sent.
                        var lockInfo = c.Result;
                        if (lockInfo) 
                            data.setJobLockInfo(new SimpleOptional<DataJobLockInfo>(lockInfo.Value));
                        else 
                            data.setJobLockInfo(new SimpleOptional<DataJobLockInfo>());
                        return data;
                    });
                }
                case CommandId.HPCPackQueueJobStorageMetaDataFileId:
                {
                    HPCPackQueueJobStorageMetaDataFileIdRequestData dataRequest = new HPCPackQueueJobStorageMetaDataFileIdRequestData(commandData);
                    return await queueJobMetaDataFileId(dataRequest.getJobId(), clientInfo, progress).ContinueWith( c => {
                        if (c.Exception != null) throw c.Exception;
                        HPCPackQueueJobStorageMetaDataFileIdReplyData data = new HPCPackQueueJobStorageMetaDataFileIdReplyData();
                        data.setFileId(c.Result);
                        return data;
                    });
                }
                // Special commands have their own sub-dispatch in queueSpecial, keyed by a string
                // id that is parsed there.
                case CommandId.QueueSpecial:
                {
                    QueueSpecialRequestData dataRequest = new QueueSpecialRequestData(commandData);
                    return await queueSpecial(dataRequest.getSpecialCommand(), dataRequest.getSpecialData(), clientInfo, progress).ContinueWith( c => {
                        if (c.Exception != null) throw c.Exception;
                        QueueSpecialReplyData data = new QueueSpecialReplyData();
                        data.setSpecialData(c.Result);
                        return data;
                    });                    
                }
                default: 
                    throw new Exception("Unknown CommandId");
            }
        }

        /// <summary>
        /// Creates a fresh Scheduler each call and connects with the requested transport. Any
        /// unknown method throws after the object was made but before m_Scheduler is usable. After
        /// connecting, it resets the interface mode, hooks reconnect events and caches cluster
        /// facts in m_ClusterInfo. queueInfoAsync reads those facts later.
        /// </summary>
        public async Task<HPCPackClusterInfo> initializeAsync(HPCPackConnectMethod method, ClientInfo clientInfo, ToolProgress progress)
        {
            m_Scheduler = new Scheduler();
            SchedulerConnectionContext context = new SchedulerConnectionContext(m_HostName);
            switch (method) {
                case HPCPackConnectMethod.Default :
                    await m_Scheduler.ConnectAsync(context);
                    break;
                case HPCPackConnectMethod.NetTcpRequired :
                    await m_Scheduler.ConnectAsync(context, ConnectMethod.NetTcpRequired);
                    break;
                case HPCPackConnectMethod.NetNamedPipeRequired :
                    await m_Scheduler.ConnectAsync(context, ConnectMethod.NetNamedPipeRequired);
                    break;
                default:
                    throw new Exception("Unknown Connect Method");
            }

            // Sets the baseline interface mode of false with a handle of -1. queueJobAddAsync
            // switches modes only around a submit and always restores this same pair afterwards.
            m_Scheduler.SetInterfaceMode(false, new IntPtr(-1));
            m_Scheduler.OnSchedulerReconnect += m_SchedulerEventHandler;

            m_ClusterInfo = new HPCPackClusterInfo();
            m_ClusterInfo.setActiveHeadNode(m_Scheduler.GetActiveHeadNode());
            IServerVersion serverVersion = m_Scheduler.GetServerVersion();
            BasicVersion clusterVersion = new BasicVersion(new List<uint>() {
                (uint)serverVersion.Major, (uint)serverVersion.Minor,
                (uint)serverVersion.Build, (uint)serverVersion.Revision
            });

            m_ClusterInfo.setClusterVersion(clusterVersion);
            Dictionary<string, string> environmentVariables = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated name, so a duplicate environment variable name
            // from the scheduler would fail initialization.
            foreach(INameValue v in m_Scheduler.EnvironmentVariables) environmentVariables.Add(v.Name, v.Value);
            m_ClusterInfo.setEnvironmentVariables(environmentVariables);

            String clusterName;
            // The cluster name is set only when the scheduler exports CCP_CLUSTER_NAME. Otherwise
            // it stays at whatever HPCPackClusterInfo holds by default.
            if(environmentVariables.TryGetValue("CCP_CLUSTER_NAME" , out clusterName)) m_ClusterInfo.setClusterName(clusterName);

            // The user name comes from the Windows identity of this process, lower-cased. It is
            // the same value getJobIdList uses to filter jobs by owner.
            m_ClusterInfo.setUserName(getUserName());

            {
                Dictionary<string, string> clusterParameters = new Dictionary<string, string>();
                foreach(INameValue v in m_Scheduler.ClusterParameters) clusterParameters.Add(v.Name, v.Value);
                m_ClusterInfo.setClusterParameters(clusterParameters);
            }
            return m_ClusterInfo;
        }

        /// <summary>
        /// Needs a prior initializeAsync, since m_Scheduler is used without a null check. The
        /// handler is removed before Close so no reconnect callback reaches a processor whose
        /// connection is being shut down.
        /// </summary>
        public async Task terminateAsync(ClientInfo clientInfo, ToolProgress progress)
        {
            m_Scheduler.OnSchedulerReconnect -= m_SchedulerEventHandler;
            m_Scheduler.Close();
        }

        /// <summary>
        /// Only replaces the stored config and always reports success. queueInfoAsync, the lock
        /// helpers, getJobCache and configureJob all read m_Config without a null check, so this
        /// must run before them.
        /// </summary>
        public async Task<bool> updateConfigAsync(HPCPackConfig config, ClientInfo clientInfo, ToolProgress progress)
        {
            m_Config = config;
            return true;
        }

        /// <summary>
        /// Builds the full queue description the client uses to offer submit choices. It has three
        /// parts: the access levels from the user's scheduler roles, the node inventory (which also
        /// rebuilds m_PlatformNodes), and one sub-queue per usable job template (which also
        /// rebuilds m_JobTemplates). Each call replaces both tables, so configureJob always works
        /// against the last queue info that was sent.
        /// </summary>
        public async Task<DataQueueInfo> queueInfoAsync(List<string> solveApplications, ClientInfo clientInfo, ToolProgress progress)
        {
            DataQueueInfo queueInfo = new DataQueueInfo();

            queueInfo.setSolveApplications(solveApplications);
            queueInfo.setClusterName(m_ClusterInfo.getClusterName());
            queueInfo.setNativeVersion(new List<string>() {m_ClusterInfo.getClusterVersion().toString('.')});
            queueInfo.setUserName(m_ClusterInfo.getUserName());            

            // The access level starts at no rights and only grows. A role of None leaves it at
            // zero.
            RemoteAccessLevel remoteAccessLevel = 0;
            Microsoft.Hpc.Scheduler.Properties.UserRoles userRoles = m_Scheduler.GetUserRoles();
            if (userRoles != Microsoft.Hpc.Scheduler.Properties.UserRoles.None) {
                // A plain User may view jobs and continue them, but gets no new, modify, cancel or
                // delete bits from this branch.
                if (((int)userRoles & (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.User) == (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.User) {
                    remoteAccessLevel |= RemoteAccessLevel.JobView;
                    remoteAccessLevel |= RemoteAccessLevel.JobContinue;
                }
                if (((int)userRoles & (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.Administrator) == (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.Administrator) {
                    // Administrator sets every bit by casting -1, which overwrites the User bits
                    // set just before. Because all bits are on, nothing is lost by that overwrite.
                    remoteAccessLevel = unchecked((RemoteAccessLevel)(-1));
                }
                // JobAdministrator ORs its rights on top of whatever is already set, so it
                // combines with the User bits. It also leaves an Administrator's full mask
                // unchanged.
                if (((int)userRoles & (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.JobAdministrator) == (int)Microsoft.Hpc.Scheduler.Properties.UserRoles.JobAdministrator) {
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobView;
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobCancel;
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobContinue;
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobNew;
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobModify;
                    remoteAccessLevel = remoteAccessLevel | RemoteAccessLevel.JobDelete;
                }
            }
            queueInfo.setRemoteAccessLevels(remoteAccessLevel);
            

            IList<HPCPackNodeInfo> nodes;
            {
                addToLog("Checking Nodes", LogLevel.Debug);

                m_Scheduler.GetNodeList(null, null);
                // The node snapshot is taken from the scheduler after GetNodeList. The same list
                // later feeds the limits calculator for every template, so all sub-queues are
                // judged against one consistent set of nodes.
                nodes = HPCPackNodeInfo.fromIScheduler(m_Scheduler);

                // m_PlatformNodes is rebuilt from scratch, so nodes that have gone offline since
                // the last call disappear from job placement as well.
                m_PlatformNodes.Clear();

                bool allowNodeSelection = m_Config.getOptions().getAllowNodeSelection();

                DataClusterInfo clusterInfo = new DataClusterInfo();
                List<DataClusterNodeInfo> clusterNodeInfos = new List<DataClusterNodeInfo>();

                foreach (HPCPackNodeInfo node in nodes) {
                    addToLog("Checking Node : " + node.name, LogLevel.Debug);
                    OperatingSystem platform = node.operatingSystem();
                    List<string> platformNodeList;
                    // The nodes are grouped by operating system. The first node of a system
                    // creates that system's list; later nodes are appended to it.
                    if (m_PlatformNodes.TryGetValue(platform, out platformNodeList)) {
                        platformNodeList.Add(node.name);
                    } else {
                        m_PlatformNodes.Add(platform, new List<string>() { node.name });
                    }

                    // Per-node details are only built when the options allow the client to pick
                    // nodes. Without that option, queueInfo gets no cluster info and the
                    // node-selection feature is reported as off.
                    if (allowNodeSelection) {
                        DataClusterNodeInfo clusterNodeInfo = new DataClusterNodeInfo();
                        clusterNodeInfo.setId(node.name);
                        clusterNodeInfo.setName(node.name);
                        // The hardware architecture is fixed to x86_64 for every node, whatever
                        // the node reports.
                        clusterNodeInfo.setPlatform(new Utilities.Platform(node.operatingSystem(), HardwareArchitecture.x86_64));
                        clusterNodeInfo.setNumberOfCores((uint)(node.cores));
                        clusterNodeInfo.setTotalMemory((ulong)(node.memory));
                        List<DataClusterNodeGPUInfo> GPUs = new List<DataClusterNodeGPUInfo>();
                        // GPU ids are made from the node name and the GPU index. For example, node
                        // "n1" with gpus = 2 gives "n1:GPU-0" and "n1:GPU-1".
                        for (int i = 0; i < node.gpus; i++) {
                            DataClusterNodeGPUInfo clusterNodeGpuInfo = new DataClusterNodeGPUInfo();
                            clusterNodeGpuInfo.setId($"{node.name}:GPU-{i}");
                            GPUs.Add(clusterNodeGpuInfo);
                        }
                        clusterNodeInfo.setGPUs(GPUs);
                        clusterNodeInfos.Add(clusterNodeInfo);
                    }
                }

                // The "Any" platform (Unknown) takes the nodes of every operating system.
                m_PlatformNodes[OperatingSystem.Unknown] = nodes.Select(n => n.name).ToList();

                if (allowNodeSelection) {
                    clusterInfo.setNodes(clusterNodeInfos);
                    queueInfo.setClusterInfo(new SimpleOptional<DataClusterInfo>(clusterInfo));
                }
            }

            Dictionary <string, SortedSet<string>> nodeGroups = new Dictionary<string, SortedSet<string>>();
            {
                addToLog("Checking Node Groups", LogLevel.Debug);
                foreach (string nodeGroupName in m_Scheduler.GetNodeGroupList()) {
                    addToLog("Checking Node Group : " + nodeGroupName, LogLevel.Debug);
                    IStringCollection nodeCollection = m_Scheduler.GetNodesInNodeGroup(nodeGroupName);
                    // Node group members are kept in sorted sets. The Uniform node-list step below
                    // intersects them with each platform's nodes.
                    nodeGroups.Add(nodeGroupName, new SortedSet<string>(nodeCollection));
                }
            }


            List<DataSubQueueInfo> subQueues = new List<DataSubQueueInfo>();
            List<DataProjectInfo> projects = new List<DataProjectInfo>();

            // Every template's parsed info is stored, including templates that are skipped as
            // sub-queues below. configureJob looks up the sub-queue id here and throws for any
            // name that is not present.
            m_JobTemplates = new Dictionary<string, HPCPackJobTemplateInfo>();
            IStringCollection jobTemplateNames = m_Scheduler.GetJobTemplateList();

            addToLog("Checking Job Templates", LogLevel.Debug);

            // The configured runtime limits bound each template's own runtime range. They are also
            // used unchanged when a template does not restrict runtime.
            DataRuntimeLimitsInfo options_RunTimeLimits = m_Config.getRunTimeLimits();

            foreach (string jobTemplateName in jobTemplateNames) {
                addToLog("Checking Job Template: " + jobTemplateName, LogLevel.Debug);

                m_Scheduler.GetJobTemplateXml(jobTemplateName);
                HPCPackJobTemplateInfo jobTemplateInfo = HPCPackJobTemplateInfo.CreateFromXml(m_Scheduler.GetJobTemplateXml(jobTemplateName));
                m_JobTemplates.Add(jobTemplateName, jobTemplateInfo);

                // Templates that restrict the unit type and exclude both Core and GPU are skipped
                // here, before any sub-queue is built for them.
                if (jobTemplateInfo.unitType.enabled && (!jobTemplateInfo.unitType.valueRange.Contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core)) && (!jobTemplateInfo.unitType.valueRange.Contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.GPU))) {
                    continue;
                }

                DataSubQueueInfo subQueueInfo = new DataSubQueueInfo();
                subQueueInfo.setId(jobTemplateName);
                subQueueInfo.setDescription(jobTemplateInfo.description);
                {
                    // A template with a project restriction exposes its allowed projects and its
                    // default. Each project id is added once to the shared project list, since the
                    // Any check skips ids that are already present.
                    if (jobTemplateInfo.project.enabled) {
                        subQueueInfo.setProjectIds(jobTemplateInfo.project.valueRange);
                        subQueueInfo.setDefaultProjectId(new SimpleOptional<string>(jobTemplateInfo.project.defaultValue));
                        foreach (string projectId in jobTemplateInfo.project.valueRange) {
                            if (!projects.Any(p => p.getId() == projectId)) {
                                DataProjectInfo dataProjectInfo = new DataProjectInfo();
                                dataProjectInfo.setId(projectId);
                                projects.Add(dataProjectInfo);
                            }
                        }
                    } else {
                        subQueueInfo.setProjectIds(new List<string>());
                    }
                }
                {
                    if (jobTemplateInfo.singleNode.enabled) {
                        subQueueInfo.setSingleNodeDefault(jobTemplateInfo.singleNode.defaultValue);
                        // The setting is read-only when the template allows at most one value. For
                        // example, a range of {true} alone cannot be changed by the user, while
                        // {true, false} can.
                        subQueueInfo.setSingleNodeReadOnly(jobTemplateInfo.singleNode.valueRange.Count <= 1);
                    } else {
                        subQueueInfo.setSingleNodeDefault(false);
                        subQueueInfo.setSingleNodeReadOnly(false);                        
                    }
                }
                {
                    if (jobTemplateInfo.isExclusive.enabled) {
                        subQueueInfo.setExclusiveDefault(jobTemplateInfo.isExclusive.defaultValue);
                        subQueueInfo.setExclusiveReadOnly((jobTemplateInfo.isExclusive.valueRange.Count <= 1));
                    } else {
                        subQueueInfo.setExclusiveDefault(false);
                        subQueueInfo.setExclusiveReadOnly(false);
                    }
                }
                {
                    if (jobTemplateInfo.runtime.enabled) {
                        DataRuntimeLimitsInfo rtl = new DataRuntimeLimitsInfo();
                        // The template uses Int32.MaxValue to mean no bound. Each such value is
                        // widened to long.MaxValue so it keeps meaning "unbounded" when the limits
                        // are compared with the configured ones.
                        long max = jobTemplateInfo.runtime.maxValue == Int32.MaxValue ? long.MaxValue : jobTemplateInfo.runtime.maxValue;
                        long min = jobTemplateInfo.runtime.minValue == Int32.MaxValue ? long.MaxValue : jobTemplateInfo.runtime.minValue;
                        long defaultValue = jobTemplateInfo.runtime.defaultValue == Int32.MaxValue ? long.MaxValue : jobTemplateInfo.runtime.defaultValue;

                        // The template range is narrowed by the configured limits but never
                        // inverted. For example, with a template range of 60..3600 and a default
                        // of 7200, and configured limits of 0..1800: the minimum stays 60, the
                        // maximum becomes max(1800, 60) = 1800, and the default is clamped to
                        // 1800.
                        if (options_RunTimeLimits.getMinimum() > min) min = Math.Min(options_RunTimeLimits.getMinimum(), max);
                        if (options_RunTimeLimits.getMaximum() < max) max = Math.Max(options_RunTimeLimits.getMaximum(), min);

                        defaultValue = Math.Max(min, Math.Min(defaultValue, max));

                        rtl.setMaximum(max);
                        rtl.setMinimum(min);
                        rtl.setDefault(defaultValue);
                        subQueueInfo.setRunTimeLimits(rtl);

                    } else {
                        subQueueInfo.setRunTimeLimits(options_RunTimeLimits);
                    }
                }
                {
                    if (jobTemplateInfo.estimatedProcessMemory.enabled) {
                        // A minimum above zero forces memory estimation on and locks it. A maximum
                        // of zero forces it off and locks it. Any other range leaves it editable,
                        // switched on when the template default is positive.
                        if (jobTemplateInfo.estimatedProcessMemory.minValue > 0) {
                            subQueueInfo.setUseEstimateMemoryDefault(true);
                            subQueueInfo.setUseEstimateMemoryReadOnly(true);
                        } else if (jobTemplateInfo.estimatedProcessMemory.maxValue == 0) {
                            subQueueInfo.setUseEstimateMemoryDefault(false);
                            subQueueInfo.setUseEstimateMemoryReadOnly(true);
                        } else {
                            subQueueInfo.setUseEstimateMemoryDefault(jobTemplateInfo.estimatedProcessMemory.defaultValue > 0);
                            subQueueInfo.setUseEstimateMemoryReadOnly(false);
                        }
                    } else {
                        subQueueInfo.setUseEstimateMemoryDefault(false);
                        subQueueInfo.setUseEstimateMemoryReadOnly(false);
                    }
                }
                {
                    subQueueInfo.setMemoryEstimationMode(MemoryEstimationMode.PerNode);
                }
                // The shared project list is re-sorted by id after each template. It is therefore
                // in id order by the time it is set on queueInfo, however the templates listed
                // their projects.
                projects.Sort((DataProjectInfo lhs, DataProjectInfo rhs) => {
                    return lhs.getId().CompareTo(rhs.getId());
                    } );
                {
                    // The calculator is fed the cluster's node groups and nodes, plus each enabled
                    // template constraint. Constraints that are disabled are not set, so the
                    // calculator's own defaults apply to them.
                    HPCPackJobLimitsCalculator limitCalculator = new HPCPackJobLimitsCalculator(nodeGroups, nodes);

                    if (jobTemplateInfo.nodeGroupOp.enabled)
                    {
                        limitCalculator.setNodeGroupOp(jobTemplateInfo.nodeGroupOp.defaultValue);
                    }
                    if (jobTemplateInfo.requestedNodes.enabled)
                    {
                        limitCalculator.setRequestedNodes(jobTemplateInfo.requestedNodes.defaultValue);
                    }
                    if (jobTemplateInfo.nodeGroups.enabled)
                    {
                        limitCalculator.setNodeGroups(jobTemplateInfo.nodeGroups.defaultValue);
                    }
                    if (jobTemplateInfo.singleNode.enabled)
                    {
                        limitCalculator.setIsSingleNode(jobTemplateInfo.singleNode.defaultValue);
                    }

                    if (jobTemplateInfo.minMemoryPerNode.enabled)
                    {
                        // For the lower bounds the template's minValue is passed, and for the
                        // upper bounds its maxValue. Each constraint contributes only one end of
                        // its range to the calculator.
                        limitCalculator.setMinMemoryPerNode(jobTemplateInfo.minMemoryPerNode.minValue);
                    }
                    if (jobTemplateInfo.maxMemoryPerNode.enabled)
                    {
                        limitCalculator.setMaxMemoryPerNode(jobTemplateInfo.maxMemoryPerNode.maxValue);
                    }
                    if (jobTemplateInfo.minCoresPerNode.enabled)
                    {
                        limitCalculator.setMinCoresPerNode(jobTemplateInfo.minCoresPerNode.minValue);
                    }
                    if (jobTemplateInfo.maxCoresPerNode.enabled)
                    {
                        limitCalculator.setMaxCoresPerNode(jobTemplateInfo.maxCoresPerNode.maxValue);
                    }
                    if (jobTemplateInfo.minCores.enabled)
                    {
                        limitCalculator.setMinCores(jobTemplateInfo.minCores.minValue);
                    }
                    if (jobTemplateInfo.maxCores.enabled)
                    {
                        limitCalculator.setMaxCores(jobTemplateInfo.maxCores.maxValue);
                    }
                    if (jobTemplateInfo.minSockets.enabled)
                    {
                        limitCalculator.setMinSockets(jobTemplateInfo.minSockets.minValue);
                    }
                    if (jobTemplateInfo.maxSockets.enabled)
                    {
                        limitCalculator.setMaxSockets(jobTemplateInfo.maxSockets.maxValue);
                    }
                    if (jobTemplateInfo.minSockets.enabled)
                    {
                        limitCalculator.setMinSockets(jobTemplateInfo.minSockets.minValue);
                    }
                    if (jobTemplateInfo.maxSockets.enabled)
                    {
                        limitCalculator.setMaxSockets(jobTemplateInfo.maxSockets.maxValue);
                    }
                    if (jobTemplateInfo.minGPUs.enabled)
                    {
                        limitCalculator.setMinGPUs(jobTemplateInfo.minGPUs.minValue);
                    }
                    if (jobTemplateInfo.maxGPUs.enabled)
                    {
                        limitCalculator.setMaxGPUs(jobTemplateInfo.maxGPUs.maxValue);
                    }

                    if (jobTemplateInfo.minNodes.enabled)
                    {
                        limitCalculator.setMinNodes(jobTemplateInfo.minNodes.minValue);
                    }
                    if (jobTemplateInfo.maxNodes.enabled)
                    {
                        limitCalculator.setMaxNodes(jobTemplateInfo.maxNodes.maxValue);
                    }

                    if ((jobTemplateInfo.unitType.enabled) && (!jobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core)) && (!jobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.GPU))) {
                        addToLog("Unable to add " + jobTemplateName + " No Supported Unit Type. Only Core and GPU is supported", LogLevel.Debug);
                        continue;
                    }

                    List<DataSubQueuePlatformInfo> platforms = new List<DataSubQueuePlatformInfo>();
                    {
                        SortedSet<OperatingSystem> operatingSystems = limitCalculator.operatingSystems();

                        // A template whose constraints leave no operating system is left out of
                        // the sub-queues entirely.
                        if (operatingSystems.Count == 0) {
                            addToLog("Unable to add " + jobTemplateName + " No Supported Platforms", LogLevel.Debug);
                            continue;
                        }

                        // With more than one operating system an extra Any entry is added, keyed
                        // as Unknown. Its system set is every real system found. For example,
                        // {Windows, Linux} yields the platforms Windows, Linux and Any.
                        if (operatingSystems.Count > 1) {
                            operatingSystems.Add(OperatingSystem.Unknown); // Add the Any OS
                        }

                        foreach (OperatingSystem operatingSystem_ in operatingSystems) {

                            SortedSet<OperatingSystem> operatingSystemSet;
                            if (operatingSystem_ == OperatingSystem.Unknown) {
                                operatingSystemSet = new SortedSet<OperatingSystem>(operatingSystems);
                                operatingSystemSet.Remove(operatingSystem_);
                            } else {
                                operatingSystemSet = new SortedSet<OperatingSystem>() { operatingSystem_ };
                            }

                            DataSubQueuePlatformInfo platformInfo = new DataSubQueuePlatformInfo();
                            HPCPackJobLimits limits = limitCalculator.calculateJobLimits(operatingSystemSet);
                            if (limits == null) continue;
                            // An Any platform whose limits allow only one solve platform would
                            // repeat a single-system entry, so it is skipped. A platform whose
                            // limits are missing or invalid is also skipped.
                            if (operatingSystem_ == OperatingSystem.Unknown && limits.solvePlatforms.Count == 1) continue;
                            if((limits == null) || !limits.isValid()) continue;

                            List<JobUnitType> jobUnitTypes = new List<JobUnitType>();
                            if (jobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core)) jobUnitTypes.Add(JobUnitType.Core);
                            // GPU is offered only when the template allows it and the limits leave
                            // at least one GPU. Core is offered whenever the template allows it.
                            if ((jobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.GPU)) && (limits.maxGPUs > 0)) jobUnitTypes.Add(JobUnitType.GPU);

                            platformInfo.setId(generatePlatformName(operatingSystem_));
                            platformInfo.setJobUnitTypes(jobUnitTypes);
                            platformInfo.setMinNodes(limits.minNodes);
                            platformInfo.setMaxNodes(limits.maxNodes);
                            platformInfo.setMinCoresPerNode(limits.minCoresPerNode);
                            platformInfo.setMaxCoresPerNode(limits.maxCoresPerNode);
                            platformInfo.setMinGPUsPerNode(limits.minGPUsPerNode);
                            platformInfo.setMaxGPUsPerNode(limits.maxGPUsPerNode);
                            // Memory limits from the calculator are multiplied by 1024 twice for
                            // the client. For example, a limit of 4096 becomes 4294967296.
                            platformInfo.setMinMemoryPerNode(limits.minMemoryPerNode * 1024L * 1024L);
                            platformInfo.setMaxMemoryPerNode(limits.maxMemoryPerNode * 1024L * 1024L);
                            platformInfo.setMinNumberOfCores(limits.minCores);
                            platformInfo.setMaxNumberOfCores(limits.maxCores);
                            platformInfo.setSingleNodeMaxNumberOfCores(Math.Min(limits.maxCoresPerNode, limits.maxCores));
                            // The default core count is the larger of the per-node and total
                            // minimums, capped by the total maximum. For example, with
                            // minCoresPerNode 4, minCores 1 and maxCores 64 the default is 4; with
                            // maxCores 2 it would be 2.
                            platformInfo.setDefaultMinNumberOfCores(Math.Min(Math.Max(limits.minCoresPerNode, limits.minCores), limits.maxCores));
                            platformInfo.setDefaultMaxNumberOfCores(Math.Min(Math.Max(limits.minCoresPerNode, limits.minCores), limits.maxCores));

                            if (jobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.GPU)) {
                                platformInfo.setMinNumberOfGPUs(limits.minGPUs);
                                platformInfo.setMaxNumberOfGPUs(limits.maxGPUs);
                                platformInfo.setSingleNodeMaxNumberOfGPUs(Math.Min(limits.maxGPUsPerNode, limits.maxGPUs));
                                platformInfo.setDefaultMinNumberOfGPUs(1);
                                platformInfo.setDefaultMaxNumberOfGPUs(1);
                            }
                            // With a template memory estimate, its min, max and default are scaled
                            // by 1024 twice. Without one, the range is open from 0 to
                            // Int32.MaxValue scaled, and the single-node maximum and the default
                            // follow the per-node memory limits instead.
                            if (jobTemplateInfo.estimatedProcessMemory.enabled) {
                                long min = jobTemplateInfo.estimatedProcessMemory.minValue;
                                long max = jobTemplateInfo.estimatedProcessMemory.maxValue;
                                long def = jobTemplateInfo.estimatedProcessMemory.defaultValue;

                                platformInfo.setMinMemoryEstimation((ulong)(min*1024*1024));
                                platformInfo.setMaxMemoryEstimation((ulong)(max*1024*1024));
                                platformInfo.setSingleNodeMaxMemoryEstimation((ulong)(max * 1024 * 1024));
                                platformInfo.setDefaultMemoryEstimation((ulong)(def*1024*1024));
                            } else {
                                platformInfo.setMinMemoryEstimation(0);
                                platformInfo.setMaxMemoryEstimation((ulong)(Int32.MaxValue * 1024L * 1024L));
                                platformInfo.setSingleNodeMaxMemoryEstimation((ulong)(limits.maxMemoryPerNode * 1024L * 1024L));
                                platformInfo.setDefaultMemoryEstimation((ulong)(limits.minMemoryPerNode * 1024L * 1024L));

                            }

                            platformInfo.setSingleOperatingSystem(limits.singlePlatformJobRun);
                            platformInfo.setOperatingSystems(operatingSystemSet.ToList());

                            // NodeLists

                            List<DataSubQueuePlatformNodesLists> platformNodeList = new List<DataSubQueuePlatformNodesLists>();
                            // A Uniform node group operation asks for nodes from a single group.
                            // In that case one node list is produced per template group that
                            // exists in the cluster, each limited to the platform's nodes.
                            // Otherwise all of the platform's nodes form one list.
                            if (jobTemplateInfo.nodeGroupOp.enabled && jobTemplateInfo.nodeGroupOp.defaultValue == JobNodeGroupOp.Uniform) {  
                                foreach(string nodeGroup in jobTemplateInfo.nodeGroups.defaultValue) {
                                    SortedSet<string> groupNodes;
                                    if(nodeGroups.TryGetValue(nodeGroup, out groupNodes)) {
                                        DataSubQueuePlatformNodesLists platformNodeGroupsList = new DataSubQueuePlatformNodesLists();
                                        var intersectionList  = limits.nodes.Intersect(groupNodes);
                                        platformNodeGroupsList.setNodes(new List<string>(intersectionList));
                                        platformNodeList.Add(platformNodeGroupsList);
                                    }
                                }
                            } else {
                                DataSubQueuePlatformNodesLists platformNodeGroupsList = new DataSubQueuePlatformNodesLists();
                                platformNodeGroupsList.setNodes(new List<string>(limits.nodes));
                                platformNodeList.Add(platformNodeGroupsList);
                            }
                            platformInfo.setNodeLists(platformNodeList);
                            platforms.Add(platformInfo);
                        }

                        // A template whose platforms were all skipped is not added. The first
                        // platform that was kept becomes the default.
                        if(platforms.Count > 0) {
                            subQueueInfo.setDefaultPlatformId(platforms.First().getId());
                            subQueueInfo.setPlatforms(platforms);
                            subQueues.Add(subQueueInfo);
                        }
                    }
                }
            }
            queueInfo.setSubQueues(subQueues);
            queueInfo.setProjects(projects);


            // The default sub-queue is "Default" when such a template exists, otherwise the first
            // template name. This choice is made from all template names, not only those that
            // became sub-queues.
            if (jobTemplateNames.Contains("Default")) {
                queueInfo.setDefaultSubQueueId("Default");
            } else if (jobTemplateNames.Count > 0) {
                queueInfo.setDefaultSubQueueId(jobTemplateNames.First());
            }

            DataFeatureInfo features = new DataFeatureInfo();
            features.setJobAddOnly(true);
            features.setJobHoldUntil(true);
            features.setJobLimitRuntime(true);
            features.setJobSequentialSubmit(true);
            features.setJobCopyToServer(true);
            features.setJobLicenseScheduling(false);
            features.setJobSubmitCustomOptions(false);
            features.setJobSubmitShowCommand(false);
            features.setHasProjects(true);
            features.setSingleNode(true);
            features.setExclusive(true);
            features.setEstimateMemory(true);
            features.setAllowCustomDeploy(true);
            features.setGPUSupport(true);
            features.setJobUnitRangeSupport(true);
            // Node selection is reported only when per-node cluster info was attached above, that
            // is, when the options allow node selection.
            features.setNodeSelection(queueInfo.getClusterInfo().HasValue);

            queueInfo.setFeatures(features);
            return queueInfo;
        }

        /// <summary>
        /// Lists job ids as strings for the client. Jobs of the current user are always included,
        /// and the other users' jobs only in All mode for someone whose roles are more than plain
        /// User. Hidden jobs are left out. SessionOnly mode also drops any job this session has not
        /// added.
        /// </summary>
        public async Task<List<string>> queueListJobIdsAsync(List<string> solveApplications, JobListMode mode, ClientInfo clientInfo, ToolProgress progress)
        {
            // In any mode other than All, the list is limited to the current user. A user whose
            // roles are exactly User is limited to their own jobs even in All mode.
            bool currentUserOnly = (m_Scheduler.GetUserRoles() == Microsoft.Hpc.Scheduler.Properties.UserRoles.User) || (mode != JobListMode.All);
            List<string> jobPrefixes = solveApplications;
            List<int> jobIds = getJobIdList(true, jobPrefixes);
            if (!currentUserOnly) {
                // The other users' ids are appended after the current user's ids, skipping
                // duplicates. The current user's jobs therefore come first in the result.
                foreach (int i in getJobIdList(false, jobPrefixes)) {
                    if (!jobIds.Contains(i)) jobIds.Add(i);
                }
            }

            bool limitedJobsIds = mode == JobListMode.SessionOnly;
            List<string> jobIdStrs = new List<string>();

            foreach (int jobId in jobIds) {
                if (m_RemovedJobs.Contains(jobId)) continue;
                if (limitedJobsIds && !m_AddedJobs.Contains(jobId)) continue;
                jobIdStrs.Add(fromNativeJobId(jobId));
                {
                    try {
                        // Listed jobs are evicted from the cache, so the next lookup reopens them
                        // from the scheduler and sees fresh properties and tasks.
                        m_JobsCache.Remove(jobId);
                    } catch { }
                }
            }
            return jobIdStrs;
        }

        /// <summary>
        /// Creates a new scheduler job from the submit info and adds it to the queue, then
        /// optionally submits it. The job is locked for this client first when client-info locking
        /// is in effect, and is cached and recorded as added only if every step succeeded. A failed
        /// submit cancels the new job and rethrows.
        /// </summary>
        public async Task<SimpleOptional<string>> queueJobAddAsync(HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool submitJob, ClientInfo clientInfo, ToolProgress progress)
        {
            HPCPackInterfaceInfo interfaceInfo = hpcSubmitInfo.getInterfaceInfo();

            ISchedulerJob job = m_Scheduler.CreateJob();
            // The lock is written before the job is configured and added, so the lock properties
            // are already on the job when it first reaches the queue.
            if (getJobLockType() == DataJobLockType.LockByClientInfo) {
                writeLock(job, createLock(clientInfo));
            }

            // jobIsInQueue is false here, so configureJob skips the hold and runtime step. That
            // step is done on the next line, after AddJob.
            configureJob(job, hpcSubmitInfo, metaDataFileId, false, clientInfo);
            m_Scheduler.AddJob(job);
            configureJobUpdateHoldTimeAndRunTime(job, hpcSubmitInfo.getJobSubmitInfo());

            int nativeJobId = job.Id;
            if (submitJob) {
                try {
                    // The interface mode only affects the submit call. NewConsole asks for a new
                    // console, SharedConsole passes the client's window handle, and any other mode
                    // uses the baseline of false with -1.
                    switch (interfaceInfo.getInterfaceMode()) {
                        case InterfaceMode.NewConsole:
                            m_Scheduler.SetInterfaceMode(true, new IntPtr(-1));
                            break;
                        case InterfaceMode.SharedConsole:
                            m_Scheduler.SetInterfaceMode(false, new IntPtr(interfaceInfo.getWindowId()));
                            break;
                        case InterfaceMode.Shell:
                            m_Scheduler.SetInterfaceMode(false, new IntPtr(-1));
                            break;
                        default:
                            m_Scheduler.SetInterfaceMode(false, new IntPtr(-1));
                            break;
                    }
                    try {
                        m_Scheduler.SubmitJobById(nativeJobId, null, null);
                    } finally {
                        // The finally block restores the baseline mode from initializeAsync even
                        // when SubmitJobById throws, so later scheduler calls are not left in a
                        // console mode.
                        m_Scheduler.SetInterfaceMode(false, new IntPtr(-1));
                    }
                } catch (Exception e) {
                    String lastErrorMessage =  "Failed To Submit Job : " +  MessageHelpers.generateExceptionMessage(e);
                    try {
                        // A job that failed to submit is cancelled with the error text as the
                        // reason, and errors from the cancel itself are ignored. The original
                        // exception is still logged and rethrown, so the caller sees the submit
                        // failure.
                        m_Scheduler.CancelJob(nativeJobId, lastErrorMessage, true);
                    } catch {}
                    addToLog(lastErrorMessage, LogLevel.Error);
                    throw e;
                }
            }
            // The job is recorded as added and cached only after a successful add and submit. A
            // failed submit leaves it out of SessionOnly listings.
            addAddedJob(nativeJobId);
            addJob(nativeJobId, job, clientInfo);
            return new SimpleOptional<string>(fromNativeJobId(nativeJobId));
        }

        public async Task<SimpleOptional<string>> queueJobAddContinueAsync(String jobId, HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool submitJob, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobAddContinueAsync(toNativeJobId(jobId), hpcSubmitInfo, metaDataFileId, submitJob, clientInfo, progress);
        }

        /// <summary>
        /// A job that cannot be opened (hidden, not found, or not in the expected single-task form)
        /// cannot be continued. Otherwise the old job is flagged as removed on the scheduler and
        /// locally, and a new job is added with the same submit arguments.
        /// </summary>
        public async Task<SimpleOptional<string>> queueJobAddContinueAsync(int jobId, HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool submitJob, ClientInfo clientInfo, ToolProgress progress)
        {
            ISchedulerJob originalJob = openJob(jobId, clientInfo);
            if (originalJob != null) {
                originalJob.SetCustomProperty(m_Config.getOptions().getJobCustomPropertyLabelRemoved(), "YES");
                addRemovedJob(jobId);
                return await queueJobAddAsync(hpcSubmitInfo, metaDataFileId, submitJob, clientInfo, progress);
            } else {
                throw new Exception("Unsupported job to continue");
            }
        }

        public async Task<bool> queueJobModifyAsync(string jobId, HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool submitJob, ClientInfo clientInfo, ToolProgress progress)
        {

            return await queueJobModifyAsync(toNativeJobId(jobId), hpcSubmitInfo, metaDataFileId, submitJob, clientInfo, progress);
        }

        /// <summary>
        /// Reconfigures an existing job in place with jobIsInQueue set to true, which also updates
        /// its hold time and runtime. With submit set, the result is that of queueJobSubmitAsync.
        /// Any exception during the edit gives false rather than a failed command.
        /// </summary>
        public async Task<bool> queueJobModifyAsync(int jobId, HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool submitJob, ClientInfo clientInfo, ToolProgress progress)
        {
            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                try {
                    configureJob(job, hpcSubmitInfo, metaDataFileId, true, clientInfo);
                    if (submitJob) {
                        return await queueJobSubmitAsync(jobId, clientInfo, progress);
                    } else {
                        addAddedJob(jobId);
                        return true;
                    }
                } catch {
                    return false;
                }
            } else {
                return false;
            }
        }

        public async Task<bool> queueJobSubmitAsync(string jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobSubmitAsync(toNativeJobId(jobId), clientInfo, progress);
        }

        /// <summary>
        /// ConfigureJob is tried first, and a failure there returns false without attempting the
        /// submit. Any other failure also returns false, and the job is only recorded as added when
        /// the submit call returns normally.
        /// </summary>
        public async Task<bool> queueJobSubmitAsync(int jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            try {
                {
                    try {
                        m_Scheduler.ConfigureJob(jobId);
                    } catch {
                        return false;
                    }
                }
                m_Scheduler.SubmitJobById(jobId, null, null);
                addAddedJob(jobId);
                return true;
            } catch {
                return false;
            }
        }

        public async Task<bool> queueJobStopAsync(string jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobStopAsync(toNativeJobId(jobId), force, clientInfo, progress);
        }

        /// <summary>
        /// The cancel reason names the requesting user and host. For example, a forced stop by user
        /// u on host h reads "Force Stop requested by u on h". The force flag is passed through to
        /// CancelJob.
        /// </summary>
        public async Task<bool> queueJobStopAsync(int jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            try {
                string who = clientInfo.getMachine().getUserName() + " on " + clientInfo.getMachine().getHostName();
                string why = ((force) ? "Force Stop requested by " : "Stop requested by ") + who;
                m_Scheduler.CancelJob(jobId, why, force);
                return true;
            } catch {
                return false;
            }
        }

        public async Task<bool> queueJobConfigureAsync(string jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobConfigureAsync(toNativeJobId(jobId), clientInfo, progress);
        }

        /// <summary>
        /// Calls ConfigureJob on its own and returns false on any failure. No command id in the
        /// dispatch switch routes to this method.
        /// </summary>
        public async Task<bool> queueJobConfigureAsync(int jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            try{
                m_Scheduler.ConfigureJob(jobId);
                return true;
            } catch {
                return false;
            }
        }

        public async Task<bool> queueJobRemoveAsync(string jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobRemoveAsync(toNativeJobId(jobId), clientInfo, progress);
        }

        /// <summary>
        /// Removal only flags the job; the scheduler job itself is not deleted. The result is true
        /// whenever the job could be opened, even if setting the flag failed, since that failure is
        /// swallowed.
        /// </summary>
        public async Task<bool> queueJobRemoveAsync(int jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            if(openJob(jobId, clientInfo) != null) {
                try {
                    markJobAsRemoved(jobId, clientInfo);
                } catch { }

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Builds the client view of one job, or returns an empty optional when the job is hidden,
        /// cannot be opened, or any step fails. A job named by a newer client application version
        /// is hidden from this client and added to the removed list.
        /// </summary>
        public async Task<SimpleOptional<HPCPackJobInfo>> queueJobInfoAsync(DataJobMetaData metaData, ClientInfo clientInfo, ToolProgress progress)
        {
            int jobId = int.Parse(metaData.getJobId());
            if (checkJobMarkedAsRemoved(jobId, clientInfo)) return new SimpleOptional<HPCPackJobInfo>();

            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                try {
                    job.Refresh();
                    string jobName = job.Name;
                    SolveAppAndVersion sv = extractSolveApplicationIdAndVersionFromJobName(jobName);
                    // Both versions come from the job name format written by generateJobName. The
                    // one on the left is the client version that created the job, parsed back out
                    // of that name.
                    if (sv.version > clientInfo.getApplication().getVersion()) {
                        addRemovedJob(jobId);
                        return new SimpleOptional<HPCPackJobInfo>();
                    }

                    IList<ISchedulerTask> tasks = openTasks(jobId, clientInfo);
                    // A job whose task count is not one is hidden for later calls but still
                    // reported this time. If the list is empty, First throws and the catch below
                    // gives an empty result.
                    if (tasks.Count != 1) {
                        addRemovedJob(jobId);
                    }

                    HPCPackJobInfo hpcJobInfo = new HPCPackJobInfo();
                    DataJobInfo dataJobInfo = new DataJobInfo(metaData);

                    ISchedulerTask task = tasks.First();
                    task.Refresh();
      
                    // The state the client sees is combined from both the job state and the single
                    // task state.
                    JobState jobState = HPCPackJobState_Helper.toJobState(job.State, task.State);
                    dataJobInfo.setState(jobState);
                    String userRequestedState = findValue(job.GetCustomProperties(), m_Config.getOptions().getJobCustomPropertyLabelState());
                    if (userRequestedState != null) {
                        hpcJobInfo.setUserState(new SimpleOptional<JobUserRequestState>(JobUserRequestState_Helper.fromString(userRequestedState)));
                    }

                    dataJobInfo.setRestartCount((uint)job.RequeueCount);
                    dataJobInfo.setNativeState(new List<string>() { "Job : " + job.State.ToString(), "Task : " + task.State.ToString() });
                    hpcJobInfo.setCommandLine(task.CommandLine);
                    dataJobInfo.setName(job.Name);
                    dataJobInfo.setSolveApplication(sv.application);
                    dataJobInfo.setProjectId(job.Project);
                    dataJobInfo.setJobId(job.Id.ToString());
                    dataJobInfo.setSubQueueId(job.JobTemplate);

                    dataJobInfo.setOwner(job.Owner.ToLower());
                    
                    if (job.SubmitTime != DateTime.MinValue) dataJobInfo.setSubmitTime(job.SubmitTime);
                    if (job.StartTime != DateTime.MinValue) dataJobInfo.setStartTime(job.StartTime);
                    if (job.EndTime != DateTime.MinValue) dataJobInfo.setEndTime(job.EndTime);
                    // The hold time is turned into UTC for the client.
                    // configureJobUpdateHoldTimeAndRunTime does the reverse, turning the client's
                    // value into local time before setting it.
                    if (job.HoldUntil != DateTime.MinValue) dataJobInfo.setHoldUntil(new SimpleOptional<DateTime>(job.HoldUntil.ToUniversalTime()));
                    
                    if (job.HasRuntime) {
                        dataJobInfo.setRunTimeLimit(new SimpleOptional<long>(job.Runtime));
                    } else {
                        dataJobInfo.setRunTimeLimit(new SimpleOptional<long>());
                    }

                    DataJobOperationInfo dataJobOperationInfo = new DataJobOperationInfo();
                    // Submit and edit are offered only when the metadata's client application
                    // version is 18 or higher and the job state still allows configuring. Submit
                    // is offered on top of that only when the combined state is Queued.
                    if ((metaData.getClientInfo().getApplication().getVersion() >= 18) && HPCPackJobState_Helper.canConfigure(job.State)) {
                        if(jobState == JobState.Queued) {
                            dataJobOperationInfo.setSubmit(true);
                        }
                        dataJobOperationInfo.setEdit(true);
                    }

                    // Remote continue is offered for any finished job. queueJobAddContinueAsync
                    // acts on it by hiding this job and creating a new one.
                    if((HPCPackJobState_Helper.isJobFinished(job.State))) {
                        dataJobOperationInfo.setRemoteContinue(true);
                    }

                    dataJobInfo.setOperations(dataJobOperationInfo);

                    hpcJobInfo.setJobInfo(dataJobInfo);

                    return new SimpleOptional<HPCPackJobInfo>(hpcJobInfo);
                } catch {}
            }

            return new SimpleOptional<HPCPackJobInfo>();
        }

        public async Task<bool> queueJobLockAsync(string jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobLockAsync(toNativeJobId(jobId), force, clientInfo, progress);
        }

        /// <summary>
        /// Tries to take the lock for the caller when there is no live lock, when force is set, or
        /// when the caller already holds it. It writes the lock up to five times, re-reading it up
        /// to five times after each write, and reports true as soon as a read matches. A job that
        /// cannot be opened returns true.
        /// </summary>
        public async Task<bool> queueJobLockAsync(int jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                DataJobLockInfo lockInfo = readLock(job);
                if ((lockInfo == null) || force || isMatch(lockInfo, clientInfo)) {
                    for (int i = 0; i < 5; i++) {
                        writeLock(job, createLock(clientInfo));
                        for (int j = 0; j < 5; j++) {
                            if (isMatch(readLock(job), clientInfo)) return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        public async Task<bool> queueJobUnlockAsync(string jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobUnlockAsync(toNativeJobId(jobId), force, clientInfo, progress);
        }

        /// <summary>
        /// Clears the lock when the caller holds it or force is set, with the same
        /// write-then-reread retry pattern as locking. A lock held by someone else without force is
        /// left in place. The method returns true on every path.
        /// </summary>
        public async Task<bool> queueJobUnlockAsync(int jobId, bool force, ClientInfo clientInfo, ToolProgress progress)
        {
            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                DataJobLockInfo lockInfo = readLock(job);
                if (lockInfo != null) {
                    if (force || isMatch(lockInfo, clientInfo)) {
                        for (int i = 0; i < 5; i++) {
                            // Passing null to writeLock clears only the expiry property. readLock
                            // treats an empty expiry as no lock, so the old owner fields that stay
                            // behind are ignored.
                            writeLock(job, null);
                            for (int j = 0; j < 5; j++) {
                                DataJobLockInfo targetLockInfo = readLock(job);
                                if ((targetLockInfo == null) || (!force && (targetLockInfo != lockInfo))) return true;
                            }
                        }
                    }
                }
            }
            return true;
        }

        public async Task<SimpleOptional<DataJobLockInfo>> queueJobLockInfoAsync(string jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobLockInfoAsync(toNativeJobId(jobId), clientInfo, progress);
        }

        public async Task<SimpleOptional<DataJobLockInfo>> queueJobLockInfoAsync(int jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                return new SimpleOptional<DataJobLockInfo>(readLock(job));
            }

            return new SimpleOptional<DataJobLockInfo>();
        }

        public async Task<SimpleOptional<string>> queueJobMetaDataFileId(string jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            return await queueJobMetaDataFileId(toNativeJobId(jobId), clientInfo, progress);
        }

        public async Task<SimpleOptional<string>> queueJobMetaDataFileId(int jobId, ClientInfo clientInfo, ToolProgress progress)
        {
            // openJob loads the job into the cache when needed. Its return value is not used
            // because the file id is read from the cache entry. A hidden or unusable job has no
            // entry, so the result is an optional holding a null string.
            openJob(jobId, clientInfo);
            JobCacheInfo jobInfo;
            if (m_JobsCache.TryGetValue(jobId, out jobInfo)) {
                return new SimpleOptional<string>(jobInfo.metaDataFileId);
            } else {
                return new SimpleOptional<string>(default(string));
            }
        }

        /// <summary>
        /// Dispatches the credential commands. A missing user name falls back to the process's own
        /// lower-cased Windows user. Both commands reply with empty special data once the
        /// credential call has finished without error.
        /// </summary>
        public async Task<QueueSpecialReplyDataSpecialData> queueSpecial(string specialCommandId, QueueSpecialRequestDataSpecialData data, ClientInfo clientInfo, ToolProgress progress)
        {
             HPCPackSpecialCommandId scmd = HPCPackSpecialCommandId_Helper.fromString(specialCommandId);
            switch(scmd) {
                case HPCPackSpecialCommandId.ClearCredentials:
                {
                    HPCPackSpecialSetCredentials clearCredentials = new HPCPackSpecialSetCredentials(data);
                    return await queueSpecialClearCachedCredentials(clearCredentials.getUsername().value_or(getUserName()), clientInfo, progress).ContinueWith(c => {
                        if (c.Exception != null) throw c.Exception;
                        	return new QueueSpecialReplyDataSpecialData();

                    });
                }
                case HPCPackSpecialCommandId.SetCredentials:
                {
                    HPCPackSpecialSetCredentials setCredentials = new HPCPackSpecialSetCredentials(data);
                    return await queueSpecialSetCachedCredentials(setCredentials.getUsername().value_or(getUserName()), setCredentials.getPassword(), clientInfo, progress).ContinueWith(c =>
                    {
                        if (c.Exception != null) throw c.Exception;
                        return new QueueSpecialReplyDataSpecialData();
                    });
                }
                default: throw new Exception("Unsupported special command id - " + specialCommandId);
            }
        }

        public async Task queueSpecialClearCachedCredentials(string username, ClientInfo clientInfo, ToolProgress progress)
        {
            // The credential calls do nothing when no scheduler has been created yet, so they also
            // work before initializeAsync.
            if (m_Scheduler != null) m_Scheduler.DeleteCachedCredentials(username);
        } 
        public async Task queueSpecialSetCachedCredentials(string username, string password, ClientInfo clientInfo, ToolProgress progress)
        {
            if(m_Scheduler != null) m_Scheduler.SetCachedCredentials(username, password);
        }

        /// <summary>
        /// Unknown is shown to the client as "Any", matching the combined platform that
        /// queueInfoAsync adds when there are several operating systems. Every other system uses
        /// its helper string.
        /// </summary>
        private static String generatePlatformName(Utilities.OperatingSystem os)
        {
            if(os == Utilities.OperatingSystem.Unknown) return "Any";
            return Utilities.OperatingSystem_Helper.toString(os);
        }

        private static string getUserName()
        {
            return (new WindowsIdentity(WindowsIdentity.GetCurrent().Token)).Name.ToLower();
        }

        /// <summary>
        /// Builds an optional filter for the scheduler's job id query. Owner equals the current
        /// Windows user when only the user's own jobs are wanted, and the job name starts with the
        /// prefix when one is given. With neither filter, null is passed, so no filter applies.
        /// </summary>
        private IIntCollection getJobIdList(bool currentUserOnly, string jobPrefix = "")
        {
            IFilterCollection filters = null;

            if (currentUserOnly) {
                filters = m_Scheduler.CreateFilterCollection();
                filters.Add(Microsoft.Hpc.Scheduler.Properties.FilterOperator.Equal, Microsoft.Hpc.Scheduler.Properties.JobPropertyIds.Owner, getUserName());
            }
            if (!String.IsNullOrEmpty(jobPrefix)) {
                if (filters == null) filters = m_Scheduler.CreateFilterCollection();
                filters.Add(Microsoft.Hpc.Scheduler.Properties.FilterOperator.StartsWith, Microsoft.Hpc.Scheduler.Properties.JobPropertyIds.Name, jobPrefix);
            }

            return m_Scheduler.GetJobIdList(filters, null);
        }

        /// <summary>
        /// With no prefixes the result is the owner-filtered list as is. Otherwise it keeps only
        /// the ids that also match at least one name prefix, in the scheduler's original order. For
        /// example, all ids [3, 5, 8] and prefix matches {5, 8, 9} give [5, 8].
        /// </summary>
        private List<int> getJobIdList(bool currentUserOnly, IList<string> jobPrefixes)
        {
            IIntCollection nativeJobIds = getJobIdList(currentUserOnly, "");
            if (jobPrefixes.Count == 0) return nativeJobIds.ToList();

            SortedSet<int> jobIds = new SortedSet<int>();
            foreach (string jobPrefix in jobPrefixes) {
                foreach (int jId in getJobIdList(currentUserOnly, jobPrefix)) {
                    jobIds.Add(jId);
                }
            }

            List<int> crossJobIds = new List<int>();
            foreach (int nId in nativeJobIds) {
                if (jobIds.Contains(nId)) {
                    crossJobIds.Add(nId);
                }
            }

            return crossJobIds;
        }

        private ISchedulerJob openJob(int jobId, ClientInfo clientInfo)
        {
            JobCacheInfo jobInfo = getJobCache(jobId, clientInfo);
            if (jobInfo == null) return null;

            return jobInfo.job;
        }

        private IList<ISchedulerTask> openTasks(int jobId, ClientInfo clientInfo)
        {
            JobCacheInfo jobInfo = getJobCache(jobId, clientInfo);
            if (jobInfo == null) return null;

            return jobInfo.tasks;
        }

        /// <summary>
        /// Cache lookup with lazy loading. Hidden ids return null at once. A cached entry is
        /// returned as is, even if the job has changed since. Otherwise the job is opened and
        /// rejected if its removed property is "YES", then cached through addJob. Open failures are
        /// swallowed and give null.
        /// </summary>
        private JobCacheInfo getJobCache(int jobId, ClientInfo clientInfo)
        {
            if (m_RemovedJobs.Contains(jobId)) return null;

            JobCacheInfo info;

            if (m_JobsCache.TryGetValue(jobId, out info)) return info;

            ISchedulerJob job = null;
            try {
                job = m_Scheduler.OpenJob(jobId);
                if (job == null) return null;
            } catch {
                return null;
            }

            string wasDeleted = findValue(job.GetCustomProperties(), m_Config.getOptions().getJobCustomPropertyLabelRemoved());
            if ((wasDeleted != null) && (wasDeleted == "YES")) return null;

            return addJob(jobId, job, clientInfo);
        }

        /// <summary>
        /// Creates or reuses the cache entry, attaches the state event handlers and replaces the
        /// task snapshot. Only a job with one task and the metadata file id variable is returned. A
        /// job failing either check is moved to the removed list, which also drops the entry just
        /// created.
        /// </summary>
        private JobCacheInfo addJob(int jobId, ISchedulerJob job, ClientInfo clientInfo)
        {
            JobCacheInfo jobInfo;

            if (!m_JobsCache.TryGetValue(jobId, out jobInfo)) {
                jobInfo = new JobCacheInfo();
                m_JobsCache.Add(jobId, jobInfo);
            }

            job.OnJobState += m_JobEventHandler;
            job.OnTaskState += m_TaskEventHandler;
            jobInfo.job = job;

            jobInfo.tasks = new List<ISchedulerTask>();
            ISchedulerCollection tasks = job.GetTaskList(null, null, false);
            if (tasks.Count == 1) {
                foreach (ISchedulerTask t in tasks) {
                    jobInfo.tasks.Add(t);
                }

                // The metadata file id is read back from the job environment variable that
                // configureJob writes, so only jobs created through configureJob pass this check.
                string metaDataFileId = findValue(job.EnvironmentVariables, "FF_6SIGMAMETADATAFILEID");
                if (metaDataFileId != null) {
                    jobInfo.metaDataFileId = metaDataFileId;
                } else {
                    addRemovedJob(jobId);
                    return null;
                }
                return jobInfo;

            } else {
                addRemovedJob(jobId);
                return null;
            }
        }

        private void addAddedJob(int jobId)
        {
            if (!m_AddedJobs.Contains(jobId)) m_AddedJobs.Add(jobId);
        }

        /// <summary>
        /// Hiding a job removes it from the session list and the cache as well. getJobCache checks
        /// this list first, so the job stays invisible for the rest of the session.
        /// </summary>
        private void addRemovedJob(int jobId)
        {
            m_RemovedJobs.Add(jobId);
            m_AddedJobs.Remove(jobId);
            m_JobsCache.Remove(jobId);
        }

        /// <summary>
        /// Maps the configured lock type onto the two behaviours used here. JobDeleteOnFinish is
        /// treated as JobCustom, and None or any other value falls back to LockByClientInfo, which
        /// makes queueJobAddAsync lock new jobs.
        /// </summary>
        private DataJobLockType getJobLockType()
        {
            switch (m_Config.getJobLock().getLockType()) {
            case DataJobLockType.LockByClientInfo :
                return DataJobLockType.LockByClientInfo;
                case DataJobLockType.JobDeleteOnFinish:
                    return DataJobLockType.JobCustom;
                case DataJobLockType.JobCustom :
                    return DataJobLockType.JobCustom;
                case DataJobLockType.None :  // Default
                default: 
                    return DataJobLockType.LockByClientInfo;
            }
        }

        /// <summary>
        /// Writes the whole submit request onto a job, either a new one or one already in the
        /// queue. It needs the template table from queueInfoAsync and the node table it built, and
        /// throws when the job has more than one task, the template is unknown, the unit type is
        /// unsupported, or no node is left. Commit errors at the end are ignored.
        /// </summary>
        private void configureJob(ISchedulerJob job, HPCPackJobSubmitInfo hpcSubmitInfo, string metaDataFileId, bool jobIsInQueue, ClientInfo clientInfo)
        {
            DataJobSubmitInfo submitInfo = hpcSubmitInfo.getJobSubmitInfo();
            HPCPackOptions opts = m_Config.getOptions();

            // The platform property and the solve platforms variable are set to the Linux name
            // here, independent of the platform id in the submit info. The metadata file id
            // variable written next is what addJob later checks.
            job.SetCustomProperty(opts.getJobCustomPropertyLabelPlatform(), Utilities.OperatingSystem_Helper.toString(OperatingSystem.Linux));
            job.SetEnvironmentVariable("FF_6SIGMASOLVEPLATFORMS",  Utilities.OperatingSystem_Helper.toString(OperatingSystem.Linux));
            job.SetEnvironmentVariable("FF_6SIGMAMETADATAFILEID", metaDataFileId);
            
            ApplicationInfo applicationInfo = clientInfo.getApplication();
            job.SetEnvironmentVariable("FF_6SIGMACLIENTAPPLICATION", applicationInfo.getName());
            job.SetEnvironmentVariable("FF_6SIGMACLIENTAPPLICATIONVERSION", applicationInfo.getVersion().toString('.'));

            List<ISchedulerTask> tasks = new List<ISchedulerTask>();
            {
                ISchedulerCollection iTasks = job.GetTaskList(null, null, false);
                if (iTasks.Count > 1) throw new Exception("Not created by HPCPackHPCServer");
                foreach (ISchedulerTask task in iTasks) tasks.Add(task);

                // A new job has no task yet, so exactly one is created and added. An existing job
                // keeps its single task and gets it reconfigured.
                if (tasks.Count == 0) {
                    ISchedulerTask task = job.CreateTask();
                    tasks.Add(task);
                    job.AddTask(task);
                }

            }
            ISchedulerTask firstTask = tasks.First();
            firstTask.Name = "EmbeddedSolve";

            string jobTemplate = submitInfo.getSubQueueId();
            HPCPackJobTemplateInfo jobTemplateInfo;
            if (!m_JobTemplates.TryGetValue(jobTemplate, out jobTemplateInfo)) throw new Exception("Invalid Job Template");

            job.SetJobTemplate(jobTemplate);

            try {
                // The job and the task are re-read after the template is set. Errors from these
                // refreshes are ignored so configuration can continue.
                job.Refresh();
                firstTask.Refresh();
            } catch {
            }

            switch (submitInfo.getJobUnitType()) {
                case JobUnitType.Core:
                    job.UnitType = Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core;
                    // Core counts are only written when the job does not auto-calculate that
                    // bound. The GPU case below does the same with the socket properties, which
                    // carry the GPU counts.
                    if (!job.AutoCalculateMax) {
                        job.MaximumNumberOfCores = submitInfo.getMaxNumberOfCores();
                    }
                    if (!job.AutoCalculateMin) {
                        job.MinimumNumberOfCores = submitInfo.getMinNumberOfCores();
                    }
                    break;
                case JobUnitType.GPU:
                    job.UnitType = Microsoft.Hpc.Scheduler.Properties.JobUnitType.GPU;
                    if (!job.AutoCalculateMax) {
                        job.MaximumNumberOfSockets = submitInfo.getMaxNumberOfGPUs();
                    }
                    if (!job.AutoCalculateMin) {
                        job.MinimumNumberOfSockets = submitInfo.getMinNumberOfGPUs();
                    }
                    break;
                default:
                    throw new Exception("Unsupported Unit Type");

            }
            {
                string parentJobId = submitInfo.getParentJobId();
                // Parent job ids are cleared first, so an edit that drops the parent also removes
                // an old dependency. A non-numeric parent id makes int.Parse throw.
                job.ParentJobIds.Clear();
                if (!String.IsNullOrEmpty(parentJobId)) {
                    job.ParentJobIds.Add(int.Parse(parentJobId));
                }
                string platformId = submitInfo.getPlatformId();
                job.Project = submitInfo.getProjectId();
                DataModelInfo originalModel = submitInfo.getOriginalModel();
                job.Name = generateJobName(submitInfo.getSolveApplication(), originalModel.getFileName(), originalModel.getVersionName(), originalModel.getVersionFolder(), clientInfo);

                job.IsExclusive = submitInfo.getExclusive();
                job.SingleNode = submitInfo.getSingleNode();

                // The memory estimate is written only for clients older than 2023.2.3. A requested
                // value is clamped into the template range; for example, 10000 with a range of
                // 1024..8192 becomes 8192. With no request, the template default or 0 is used, and
                // the result is then clamped into the int range.
                if (clientInfo.getApplication().getVersion() < new ApplicationVersion(new uint[] { 2023, 2, 3 })) {
                    long estimatedMemory = 0;
                    var sem = submitInfo.getEstimatedMemory();
                    if(sem != null) {
                        long MinEstimateMemory = jobTemplateInfo.estimatedProcessMemory.enabled ? jobTemplateInfo.estimatedProcessMemory.minValue : 0;
                        long MaxEstimateMemory = jobTemplateInfo.estimatedProcessMemory.enabled ? jobTemplateInfo.estimatedProcessMemory.maxValue : Int64.MaxValue;
                        estimatedMemory = Math.Max(Math.Min((long)sem.Value, MaxEstimateMemory), MinEstimateMemory);
                    } else {
                        estimatedMemory = jobTemplateInfo.estimatedProcessMemory.enabled ? jobTemplateInfo.estimatedProcessMemory.defaultValue : 0;
                    }
                    job.EstimatedProcessMemory = (int)Math.Max(Math.Min(estimatedMemory, Int32.MaxValue), Int32.MinValue);
                }
                {
                    
                    string platform = submitInfo.getPlatformId();
                    List<string> userRequestedNodes = submitInfo.getSelectedNodeIds();
                    OperatingSystem os = OperatingSystem_Helper.fromString(platform);

                    List<string> nodes;
                    // The allowed nodes start from the list queueInfoAsync built for the chosen
                    // platform, which has to have been sent before. A platform id with no entry
                    // throws. The list is copied so the filters below do not shrink the shared
                    // table.
                    if(!m_PlatformNodes.TryGetValue(os, out nodes)) throw new Exception("No nodes available for platform : " + platform);
                    nodes = new List<string>(nodes);
                    
                    // The template's requested nodes and then the user's chosen nodes each narrow
                    // the list. For example, platform nodes {a, b, c}, template {a, b} and user
                    // {b} leave {b}. An empty result throws instead of submitting an unplaceable
                    // job.
                    if (jobTemplateInfo.requestedNodes.enabled) {
                        List<string> requestedNodes = jobTemplateInfo.requestedNodes.defaultValue;
                        nodes.RemoveAll(c => !requestedNodes.Contains(c));
                    }
                    if (!userRequestedNodes.IsNullOrEmpty()) {
                        nodes.RemoveAll(c => !userRequestedNodes.Contains(c));
                    }

                    if (nodes.Count == 0) throw new Exception("No Nodes to solve on using Jobtemplate " + jobTemplate + " and platform " + platform);

                    job.RequestedNodes =  new StringCollection(nodes);
                }
                {
                    HPCPackDataLicenseOptions licenseScheduling = m_Config.getOptions().getLicenseScheduling();
                    // Licenses are written only when license scheduling is on and the client is
                    // older than 2023.2.3. Each key gets the configured prefix and either ":*" for
                    // per-core counting or ":" plus the count per job; for example, prefix "A_",
                    // key "B" and count 3 give "A_B:3". Unknown count types are logged and treated
                    // as per-core.
                    if (licenseScheduling.getUseLicenseScheduling() && clientInfo.getApplication().getVersion() < new ApplicationVersion(new uint[] { 2023, 2, 3 })) {
                        String licensePrefix = licenseScheduling.getLicenseKeyPrefix();
                        List<DataLicenseInfo> dLicenses = submitInfo.getLicenses();
                        job.SoftwareLicense.Clear();

                        foreach (DataLicenseInfo dLicense in dLicenses) {
                            string licenseKey = dLicense.getKey();
                            string licenseKeyPrefixed = licensePrefix + licenseKey;
                            int licenseCount = dLicense.getCount();
                            switch (dLicense.getCountType()) {
                                case DataLicenseInfoCountType.PerCore:
                                    job.SoftwareLicense.Add(licenseKeyPrefixed + ":*");
                                    break;
                                case DataLicenseInfoCountType.PerJob:
                                    job.SoftwareLicense.Add(licenseKeyPrefixed + ":" + licenseCount.ToString());
                                    break;
                                default:
                                    addToLog("Unsupported License Count Type : " + dLicense.getCountType().ToString(), LogLevel.Error);
                                    job.SoftwareLicense.Add(licenseKeyPrefixed + ":*");
                                    break;

                            }
                        }
                    }
                }
                {
                    configureTask(firstTask, hpcSubmitInfo, clientInfo);
                  
                    // For a job already in the queue the hold time and runtime are updated here.
                    // For a new job, queueJobAddAsync does this after AddJob.
                    if (jobIsInQueue) {
                        configureJobUpdateHoldTimeAndRunTime(job, submitInfo);
                    }
                    try {
                        job.Commit();
                        firstTask.Commit();
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Sets the single task's counts, command line, working directory, output files and extra
        /// environment. The task is refreshed first and committed last, and errors from both are
        /// ignored.
        /// </summary>
        private void configureTask(ISchedulerTask task, HPCPackJobSubmitInfo hpcSubmitInfo, ClientInfo clientInfo)
        {
       
            try {
                task.Refresh();
            } catch { }

            DataJobSubmitInfo submitInfo = hpcSubmitInfo.getJobSubmitInfo();

            switch(submitInfo.getJobUnitType()) {
                case JobUnitType.Core:
                    task.MinimumNumberOfCores = submitInfo.getMinNumberOfCores();
                    task.MaximumNumberOfCores = submitInfo.getMaxNumberOfCores();
                    break;
                case JobUnitType.GPU:
                    task.MaximumNumberOfSockets = submitInfo.getMaxNumberOfGPUs();
                    task.MinimumNumberOfSockets = submitInfo.getMinNumberOfGPUs();
                    break;
                default: throw new Exception("Unsupported Unit Type");
            }

            // The model path is converted to backslashes. Its base name names the output files and
            // its folder is the fallback working directory. For example, "p/r/m.x" gives output
            // files "m.stdout.txt" and "m.stderr.txt" in working directory "p\r".
            string modelPath = submitInfo.getInputModelFileId().Replace('/', '\\');
            string modelName = Path.GetFileNameWithoutExtension(modelPath);

            string wd = submitInfo.getWorkingDirectoryId();
            if (String.IsNullOrEmpty(wd)) wd = Path.GetDirectoryName(modelPath).Replace('/','\\');
           
           task.CommandLine = hpcSubmitInfo.getCommandLine();
            task.StdErrFilePath = modelName + ".stderr.txt";
            task.StdOutFilePath = modelName + ".stdout.txt";
            task.WorkDirectory = wd;
 
            foreach (KeyValuePair<string, string> ev in submitInfo.getEnvironmentVariables()) {
                task.SetEnvironmentVariable(ev.Key, ev.Value);
            }
            try {
                task.Commit();
            } catch { }
        }

        /// <summary>
        /// Applies the optional hold time and runtime. A present hold time is converted to local
        /// time and set, and an absent one clears any hold. A runtime is clamped to
        /// 0..Int32.MaxValue; with none requested, an existing runtime is widened to
        /// Int32.MaxValue, which queueInfoAsync also treats as no bound.
        /// </summary>
        private void configureJobUpdateHoldTimeAndRunTime(ISchedulerJob job, DataJobSubmitInfo submitInfo)
        {
            try {
                job.Refresh();
            } catch { }

      
            SimpleOptional<DateTime> dateTime = submitInfo.getHoldUntil();
            if (dateTime) {
                job.SetHoldUntil(dateTime.Value.ToLocalTime());
            } else {
                job.ClearHold();
            }

            SimpleOptional<long> runTimeLimit = submitInfo.getRunTimeLimit();
            if (runTimeLimit) {
                job.Runtime = (int)Math.Min(Math.Max(runTimeLimit.Value, 0), Int32.MaxValue);
            } else {
                if (job.HasRuntime) {
                    job.Runtime = Int32.MaxValue;
                }
            }

            try {
                job.Commit();
            } catch { }
        }

        private string generateJobName(string applicationId, string originalFilename, string versionName, string versionFolder, ClientInfo clientInfo)
        {
            ApplicationVersion version = clientInfo.getApplication().getVersion();
            string modelFileName = Path.GetFileNameWithoutExtension(originalFilename);

            // The name format is "<app>-<major.minor> : <model> / <version>".
            // extractSolveApplicationIdAndVersionFromJobName splits on " : " and the last '-' of
            // that format, so the two must change together. For example, "Solver-2023.2 : pump /
            // v1" gives application "Solver" and version 2023.2.
            return applicationId + "-" + version.toVersion(2).toString('.') + " : " + modelFileName + " / " + versionName;
        }

        /// <summary>
        /// A lock belongs to the caller only if the process id, host name, user name and
        /// application name all match. A null lock never matches.
        /// </summary>
        private bool isMatch(DataJobLockInfo lockInfo, ClientInfo clientInfo)
        {
            if (lockInfo == null) return false;

            DataJobLockUserInfo info = lockInfo.getLockedBy();

            if (info.getPID() != clientInfo.getApplication().getPID()) return false;
            if (info.getHostName() != clientInfo.getMachine().getHostName()) return false;
            if (info.getUserName() != clientInfo.getMachine().getUserName()) return false;
            if (info.getApplicationName() != clientInfo.getApplication().getName()) return false;

            return true;
        }

        /// <summary>
        /// The expiry is the current UTC time plus the configured number of seconds. For example,
        /// 300 gives a lock that readLock stops returning five minutes later.
        /// </summary>
        private DataJobLockInfo createLock(ClientInfo clientInfo)
        {
            DataJobLockInfo lockInfo = new DataJobLockInfo();

            DataJobLockUserInfo userInfo = new DataJobLockUserInfo();
            userInfo.setApplicationName(clientInfo.getApplication().getName());
            userInfo.setHostName(clientInfo.getMachine().getHostName());
            userInfo.setUserName(clientInfo.getMachine().getUserName());
            userInfo.setPID(clientInfo.getApplication().getPID());
            lockInfo.setLockedBy(userInfo);

            long expirationSeconds = m_Config.getJobLock().getLockExpiration();
            lockInfo.setLockExpiry(DateTime.UtcNow.AddSeconds(expirationSeconds));
            return lockInfo;
        }

        /// <summary>
        /// The lock is stored as job custom properties under the configured labels. The expiry is
        /// written last, as Unix milliseconds, and its presence is what marks a lock. Clearing
        /// writes an empty expiry only.
        /// </summary>
        private void writeLock(ISchedulerJob job, DataJobLockInfo lockInfo)
        {
            HPCPackOptions opts = m_Config.getOptions();

            if (lockInfo == null) {
                job.SetCustomProperty(opts.getJobCustomPropertyLabelLock(), "");
            } else {
                job.SetCustomProperty(opts.getJobCustomPropertyLabelLockPID(), lockInfo.getLockedBy().getPID().ToString());
                job.SetCustomProperty(opts.getJobCustomPropertyLabelLockApplicationName(), lockInfo.getLockedBy().getApplicationName());
                job.SetCustomProperty(opts.getJobCustomPropertyLabelLockHostName(), lockInfo.getLockedBy().getHostName());
                job.SetCustomProperty(opts.getJobCustomPropertyLabelLockUserName(), lockInfo.getLockedBy().getUserName());

                job.SetCustomProperty(opts.getJobCustomPropertyLabelLock(), UnixTime.unixTimeMsecsFromDateTime(lockInfo.getLockExpiry()).ToString());
            }
        }

        /// <summary>
        /// Returns the value of the first entry with the given name, or null when none matches.
        /// Callers use null to mean the property was never set.
        /// </summary>
        private string findValue(INameValueCollection collection, string name)
        {
            var query = from p in (IEnumerable<NameValue>) collection where p.Name == name select p;
            if (query.Count() == 0) return null;
            return query.First().Value;
        }


        /// <summary>
        /// Rebuilds a lock only when the expiry property is non-empty and not yet past. An expired
        /// or cleared lock reads as null, so it no longer blocks others. The PID and expiry are
        /// parsed as numbers, so malformed values throw.
        /// </summary>
        private DataJobLockInfo readLock(ISchedulerJob job)
        {
            HPCPackOptions opts = m_Config.getOptions();

            INameValueCollection collection = job.GetCustomProperties();
            string pidString = findValue(collection, opts.getJobCustomPropertyLabelLockPID());
            string applicationName = findValue(collection, opts.getJobCustomPropertyLabelLockApplicationName());
            string hostName = findValue(collection, opts.getJobCustomPropertyLabelLockHostName());
            string userName = findValue(collection, opts.getJobCustomPropertyLabelLockUserName());
            string lockExpiryMSecsStr = findValue(collection, opts.getJobCustomPropertyLabelLock());
            if (!String.IsNullOrEmpty(lockExpiryMSecsStr)) {
                DateTime lockExpiry = UnixTime.unixTimeMsecsToDateTime(long.Parse(lockExpiryMSecsStr));
                if (lockExpiry >= DateTime.UtcNow) {
                    DataJobLockInfo lockInfo = new DataJobLockInfo();
                    DataJobLockUserInfo userInfo = new DataJobLockUserInfo();

                    userInfo.setPID(int.Parse(pidString));
                    userInfo.setApplicationName(applicationName);
                    userInfo.setHostName(hostName);
                    userInfo.setUserName(userName);
                    lockInfo.setLockedBy(userInfo);

                    lockInfo.setJobId(job.Id.ToString());
                    lockInfo.setLockExpiry(lockExpiry);

                    if (lockExpiry >= DateTime.UtcNow) return lockInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Hides a job both on the scheduler, through the removed property that getJobCache and
        /// checkJobMarkedAsRemoved read, and in this session. It returns false when the job cannot
        /// be opened or the property cannot be set.
        /// </summary>
        private bool markJobAsRemoved(int jobId, ClientInfo clientInfo)
        {
            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                try {
                    job.SetCustomProperty(m_Config.getOptions().getJobCustomPropertyLabelRemoved(), "YES");
                    addRemovedJob(jobId);
                    return true;
                } catch { }
            }

            return false;
        }

        /// <summary>
        /// The local list is checked first. Otherwise the job's removed property is read, so a job
        /// hidden by another session is also hidden here and recorded locally.
        /// </summary>
        private bool checkJobMarkedAsRemoved(int jobId, ClientInfo clientInfo)
        {
            if (m_RemovedJobs.Contains(jobId)) return true;

            ISchedulerJob job = openJob(jobId, clientInfo);
            if (job != null) {
                string wasDeleted = findValue(job.GetCustomProperties(), m_Config.getOptions().getJobCustomPropertyLabelRemoved());
                if ((wasDeleted != null) && (wasDeleted == "YES")) {
                    addRemovedJob(jobId);
                    return true;
                }
            }

            return false;
        }

        struct SolveAppAndVersion {
            public string application;
            public ApplicationVersion version;
        }

        /// <summary>
        /// Splits the name written by generateJobName. The part before " : " is cut at its last '-'
        /// into application and version, so an application id containing '-' still parses. Names
        /// without either separator leave both fields at their defaults.
        /// </summary>
        private SolveAppAndVersion extractSolveApplicationIdAndVersionFromJobName(string jobName)
        {
            SolveAppAndVersion solveAppAndVersion = new SolveAppAndVersion();
            int p = jobName.IndexOf(" : ");
            if (p != -1) {
                string solveStr = jobName.Substring(0, p);
                int q = solveStr.LastIndexOf('-');
                if (q != -1) {
                    solveAppAndVersion.application = solveStr.Substring(0, q);
                    solveAppAndVersion.version = ApplicationVersion.fromString(solveStr.Substring(q + 1), '.');
                }
            }

            return solveAppAndVersion;
        }

        private static String fromNativeJobId(int jobId)
        {
            return jobId.ToString();
        }

        /// <summary>
        /// Job ids cross the channel as decimal strings. Anything that is not an int throws, which
        /// fails the command that carried it.
        /// </summary>
        private static int toNativeJobId(string jobId)
        {
            int i;
            if (int.TryParse(jobId, out i)) {
                return i;
            }
            throw new Exception("Invalid JobId : " + jobId);
        }

        /// <summary>
        /// Logs each connection event and tells the base class about a disconnect when the
        /// connection is lost or the user is no longer authorized. All exceptions are swallowed,
        /// since this runs on a scheduler callback.
        /// </summary>
        private void onSchedulerEvent(object o, ConnectionEventArg args)
        {
            try {
                string s = "Connection Event " + args.Code.ToString();
                if (args.Exception != null) {
                    s = s + " - " + args.Exception.Message;
                }
                addToLog(s, LogLevel.Informational);

                if ((args.Code == ConnectionEventCode.Disconnected) || (args.Code == ConnectionEventCode.Unauthorized)) {
                    base.invokeDisconnectEvent();
                }
            } catch {
            }
        }

        /// <summary>
        /// Job and task state changes are both reduced to a job-changed event carrying the job id,
        /// so the client re-queries the job itself.
        /// </summary>
        void onJobStateEvent(object o, JobStateEventArg args)
        {
            onQueueJobChanged(args.JobId);
        }

        void onTaskStateEvent(object o, TaskStateEventArg args)
        {
            onQueueJobChanged(args.JobId);
        }
        private void onQueueJobChanged(int jobId)
        {
            onQueueJobChanged(fromNativeJobId(jobId));
        }

        private void onQueueJobChanged(string jobId)
        {
            QueueJobChangedEventData queueJobChangedEventData = new QueueJobChangedEventData();
            queueJobChangedEventData.setJobId(jobId);
            invokeEvent(CommandEventId.QueueJobChanged, queueJobChangedEventData);
        }

        private void invokeEvent(CommandEventId eventId, MessageCommandEventData message)
        {
            base.invokeEvent(CommandEventId_Helper.toString(eventId), message);
        }

        private string m_HostName;

        /// <summary>
        /// Set by initializeAsync. Every queue method except the credential commands uses it
        /// without a null check.
        /// </summary>
        private Microsoft.Hpc.Scheduler.IScheduler m_Scheduler;
        private HPCPackClusterInfo m_ClusterInfo;
        private HPCPackConfig m_Config;

        private EventHandler<ConnectionEventArg> m_SchedulerEventHandler;
        private EventHandler<JobStateEventArg> m_JobEventHandler;
        private EventHandler<TaskStateEventArg> m_TaskEventHandler;

        /// <summary>
        /// Ids of jobs this session added or submitted. SessionOnly listing keeps only these.
        /// </summary>
        private IList<int> m_AddedJobs = new List<int>();
        /// <summary>
        /// Ids hidden from the client for this session. It is checked before the cache, and entries
        /// are never taken out again.
        /// </summary>
        private IList<int> m_RemovedJobs = new List<int>();
        /// <summary>
        /// Parsed templates by name, replaced on each queueInfoAsync. configureJob needs the
        /// sub-queue id to be present here.
        /// </summary>
        private Dictionary<string, HPCPackJobTemplateInfo> m_JobTemplates = new Dictionary<string, HPCPackJobTemplateInfo>();
        /// <summary>
        /// Node names per operating system, with Unknown holding every node. It is rebuilt on each
        /// queueInfoAsync, and configureJob copies from it when choosing nodes.
        /// </summary>
        private Dictionary<OperatingSystem, List<string>> m_PlatformNodes = new Dictionary<OperatingSystem, List<string>>();

        /// <summary>
        /// Opened jobs by native id. Listing evicts entries so they are refreshed, and hiding a job
        /// drops its entry.
        /// </summary>
        private IDictionary<int, JobCacheInfo> m_JobsCache = new Dictionary<int, JobCacheInfo>();
    }
}
