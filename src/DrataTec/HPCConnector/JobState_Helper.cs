/*
 * Turns JobState members into their exact names and back. It lists eighteen states both in a
 * switch and in matching equality tests, and the two must stay in step when states are added.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  JobState_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class JobState_Helper {
    //  static methods

    public static string toString(JobState value) {
        // The output is a literal for each case, so each string is fixed here regardless of how
        // the enum member is declared or numbered.
        switch (value) {
            case JobState.Unknown: return "Unknown";
            case JobState.Configuring: return "Configuring";
            case JobState.AwaitingFiles: return "AwaitingFiles";
            case JobState.Queueing: return "Queueing";
            case JobState.AwaitingResources: return "AwaitingResources";
            case JobState.Validating: return "Validating";
            case JobState.Starting: return "Starting";
            case JobState.Authenticating: return "Authenticating";
            case JobState.Running: return "Running";
            case JobState.Finishing: return "Finishing";
            case JobState.Stopping: return "Stopping";
            case JobState.ForceStopping: return "ForceStopping";
            case JobState.Failed: return "Failed";
            case JobState.Finished: return "Finished";
            case JobState.Stopped: return "Stopped";
            case JobState.ForceStopped: return "ForceStopped";
            case JobState.Cleaned: return "Cleaned";
            case JobState.Crashed: return "Crashed";
            // Values not among the eighteen cases return "", which fromString does not recognise
            // and so maps to its defaultValue.
            default: return "";
        }
    }

    /// <summary>
    /// With no second argument, unknown text, null and "" all become JobState.Unknown. Callers that
    /// must distinguish a parse failure from a reported "Unknown" state need to pass a different
    /// defaultValue.
    /// </summary>
    public static JobState fromString(string str, JobState defaultValue = JobState.Unknown) {
        if (str == "Unknown") { return JobState.Unknown; }
        if (str == "Configuring") { return JobState.Configuring; }
        if (str == "AwaitingFiles") { return JobState.AwaitingFiles; }
        if (str == "Queueing") { return JobState.Queueing; }
        if (str == "AwaitingResources") { return JobState.AwaitingResources; }
        if (str == "Validating") { return JobState.Validating; }
        if (str == "Starting") { return JobState.Starting; }
        if (str == "Authenticating") { return JobState.Authenticating; }
        if (str == "Running") { return JobState.Running; }
        if (str == "Finishing") { return JobState.Finishing; }
        if (str == "Stopping") { return JobState.Stopping; }
        // Matching is whole-string and case-sensitive, so "ForceStopping" is not confused with
        // "Stopping", and "stopped" in lower case falls through to the fallback.
        if (str == "ForceStopping") { return JobState.ForceStopping; }
        if (str == "Failed") { return JobState.Failed; }
        if (str == "Finished") { return JobState.Finished; }
        if (str == "Stopped") { return JobState.Stopped; }
        if (str == "ForceStopped") { return JobState.ForceStopped; }
        if (str == "Cleaned") { return JobState.Cleaned; }
        if (str == "Crashed") { return JobState.Crashed; }
        return defaultValue;
    }
}; //  JobState_Helper

} //  namespace DrataTec.HPCConnector
