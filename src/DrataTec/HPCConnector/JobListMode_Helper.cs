namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  JobListMode_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class JobListMode_Helper {
    //  static methods

    public static string toString(JobListMode value) {
        switch (value) {
            case JobListMode.All: return "All";
            case JobListMode.SessionOnly: return "SessionOnly";
            default: return "";
        }
    }

    /// <summary>
    /// Case-sensitive; unmatched input returns defaultValue.
    /// </summary>
    public static JobListMode fromString(string str, JobListMode defaultValue = JobListMode.All) {
        if (str == "All") { return JobListMode.All; }
        if (str == "SessionOnly") { return JobListMode.SessionOnly; }
        return defaultValue;
    }
}; //  JobListMode_Helper

} //  namespace DrataTec.HPCConnector
