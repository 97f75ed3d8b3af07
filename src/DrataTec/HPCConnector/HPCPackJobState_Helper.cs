/*
 * Classifies HPC Pack job and task states into coarse phases such as finished, failed, queued,
 * started and running, and translates them into the JobState values used by the connector. The
 * predicates are plain comparisons against the scheduler enums. useTaskState combines them to
 * decide whether a job's own state or the state of its task better reflects progress.
 * toJobState(job, task) applies that choice and then calls one of the two single-argument
 * mappings. Those mappings turn the zero value into Unknown and throw for any state they do not
 * list.
 */
using System;

using Microsoft.Hpc.Scheduler.Properties;
using HpcJobState = Microsoft.Hpc.Scheduler.Properties.JobState;

namespace DrataTec.HPCConnector
{
    public class HPCPackJobState_Helper
    {
        
        public static bool isJobFinishedSuccessful(HpcJobState jobState)
        {
            return jobState == HpcJobState.Finished;
        }
        /// <summary>
        /// Canceled counts as a failed end, so isJobFinished is true for Finished, Failed and
        /// Canceled.
        /// </summary>
        public static bool isJobFailedFinished(HpcJobState jobState)
        {
            return jobState == HpcJobState.Failed || jobState == HpcJobState.Canceled;
        }
        public static bool isJobFinished(HpcJobState jobState)
        {
            return isJobFailedFinished(jobState) || isJobFinishedSuccessful(jobState);
        }

        public static bool isTaskFinishedSuccessful(TaskState hpcTaskState)
        {
            return hpcTaskState == TaskState.Finished;
        }
        public static bool isTaskFailedFinished(TaskState hpcTaskState)
        {
            return hpcTaskState == TaskState.Failed || hpcTaskState == TaskState.Canceled;
        }
        public static bool isTaskFinished(TaskState hpcTaskState)
        {
            return isTaskFailedFinished(hpcTaskState) || isTaskFinishedSuccessful(hpcTaskState);
        }

        public static bool isJobConfiguring(HpcJobState jobState)
        {
            return jobState == HpcJobState.Configuring;
        }
        /// <summary>
        /// Returns true only for Configuring, the same test as isJobConfiguring.
        /// </summary>
        public static bool isJobStarting(HpcJobState jobState)
        {
            return (jobState == HpcJobState.Configuring);
        }
        public static bool isTaskStarting(TaskState taskState)
        {
            return (taskState == TaskState.Configuring);
        }
        public static bool isJobSubmitted(HpcJobState jobState)
        {
            return jobState == HpcJobState.Submitted;
        }
        public static bool isJobQueued(HpcJobState jobState)
        {
            return jobState == HpcJobState.Queued;
        }
        /// <summary>
        /// Validating and ExternalValidation count as started here, while toJobState maps them to
        /// Configured.
        /// </summary>
        public static bool isJobStarted(HpcJobState jobState)
        {
            return jobState == HpcJobState.Running || jobState == HpcJobState.Validating || jobState == HpcJobState.ExternalValidation;
        }
        /// <summary>
        /// True for Configuring, Submitted, Validating, ExternalValidation and Queued, the states
        /// before the job reaches Running.
        /// </summary>
        public static bool canConfigure(HpcJobState jobState)
        {
            return jobState == HpcJobState.Configuring || jobState == HpcJobState.Submitted || jobState == HpcJobState.Validating || jobState == HpcJobState.ExternalValidation || jobState == HpcJobState.Queued;
        }

        public static bool isTaskSubmitted(TaskState taskState)
        {
            return taskState == TaskState.Submitted;
        }
        public static bool isTaskQueued(TaskState taskState)
        {
            return taskState == TaskState.Queued;
        }
        /// <summary>
        /// Dispatching counts as started for tasks, and toJobState also maps it to Running.
        /// </summary>
        public static bool isTaskStarted(TaskState taskState)
        {
            return (taskState == TaskState.Dispatching || taskState == TaskState.Running);
        }

        /// <summary>
        /// Canceling counts as running alongside Running and Finishing, so a job being canceled
        /// still lets useTaskState prefer the task state.
        /// </summary>
        public static bool isJobRunning(HpcJobState jobState)
        {
            switch (jobState)
            {
                case HpcJobState.Running:
                case HpcJobState.Finishing:
                    return true;
            }
            return jobState == HpcJobState.Canceling;
        }
        public static bool isTaskRunning(TaskState taskState)
        {
            switch (taskState)
            {
                case TaskState.Running:
                case TaskState.Finishing:
                    return true;
            }
            return taskState == TaskState.Canceling;
        }

        /// <summary>
        /// Task state wins when the job is running, finishing or canceling, when the task has ended
        /// but the job has not, or when the task itself is running. Otherwise the job state is
        /// used. Example: job Queued with task Running gives true, so Running is reported. Job
        /// Finished with task Queued gives false, so Finished is reported.
        /// </summary>
        public static bool useTaskState(HpcJobState jobState, TaskState taskState)
        {
            if (isJobRunning(jobState))
            {
                return true;
            }
            if (isTaskFinished(taskState) && !isJobFinished(jobState))
            {
                return true; // job is not finished, but task for this job is reported as finished 
                             // - in most cases in fast simulations
            }
            return isTaskRunning(taskState); // else job is running and tasks is running consider task state the full one
                                             // else use job state
        }

        /// <summary>
        /// Submitted, Validating and ExternalValidation all collapse to Configured.
        /// </summary>
        public static JobState toJobState(HpcJobState jobState)
        {
            switch (jobState)
            {
                case HpcJobState.Configuring: // unconfigured
                    return JobState.Configuring;
                case HpcJobState.Submitted: // configured
                    return JobState.Configured;
                case HpcJobState.Validating:
                    return JobState.Configured;
                case HpcJobState.ExternalValidation:
                    return JobState.Configured;
                case HpcJobState.Queued: // queued
                    return JobState.Queued;
                case HpcJobState.Running: // running
                    return JobState.Running;
                case HpcJobState.Finishing: // finish requested
                    return JobState.FinishRequest;
                case HpcJobState.Finished: // finished
                    return JobState.Finished;
                case HpcJobState.Failed: // failed
                    return JobState.Failed;
                case HpcJobState.Canceled: // canceled
                    return JobState.Canceled;
                case HpcJobState.Canceling:
                    return JobState.CancelRequest;
                // The zero value maps to Unknown rather than throwing.
                case 0:
                    return JobState.Unknown;
                default:
                    throw new Exception("Unimplemeted state");
            }
        }
        /// <summary>
        /// Mirrors the job mapping, with Dispatching and Running both becoming Running.
        /// </summary>
        public static JobState toJobState(TaskState taskState)
        {
            switch (taskState)
            {
                case TaskState.Configuring: // unconfigured
                    return JobState.Configuring;
                case TaskState.Submitted: // configured
                    return JobState.Configured;
                case TaskState.Validating:
                    return JobState.Configured;
                case TaskState.Queued: // queued
                    return JobState.Queued;
                case TaskState.Dispatching: // started
                    return JobState.Running;
                case TaskState.Running: // running
                    return JobState.Running;
                case TaskState.Finishing: // finish requested
                    return JobState.FinishRequest;
                case TaskState.Finished: // finished
                    return JobState.Finished;
                case TaskState.Failed: // failed
                    return JobState.Failed;
                case TaskState.Canceled: // canceled
                    return JobState.Canceled;
                case TaskState.Canceling:
                    return JobState.CancelRequest;
                case 0:
                    return JobState.Unknown;
                default:
                    throw new Exception("Unimplemeted state");
            }
        }
        public static JobState toJobState(HpcJobState jobState,TaskState taskState)
        {
            // in some cases it seems status communicated for jobs is flopping etween "queued" and "running" values, but tasks states don't
            if(useTaskState(jobState,taskState))
            {// use task state
                return toJobState(taskState);
            }
            // else use job state
            return toJobState(jobState);
        }
    }
}
