namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  DataJobLockType_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class DataJobLockType_Helper {
    //  static methods

    public static string toString(DataJobLockType value) {
        switch (value) {
            case DataJobLockType.None: return "None";
            case DataJobLockType.LockByClientInfo: return "LockByClientInfo";
            case DataJobLockType.JobDeleteOnFinish: return "JobDeleteOnFinish";
            case DataJobLockType.JobCustom: return "JobCustom";
            default: return "";
        }
    }

    /// <summary>
    /// Case-sensitive; unmatched input returns defaultValue.
    /// </summary>
    public static DataJobLockType fromString(string str, DataJobLockType defaultValue = DataJobLockType.None) {
        if (str == "None") { return DataJobLockType.None; }
        if (str == "LockByClientInfo") { return DataJobLockType.LockByClientInfo; }
        if (str == "JobDeleteOnFinish") { return DataJobLockType.JobDeleteOnFinish; }
        if (str == "JobCustom") { return DataJobLockType.JobCustom; }
        return defaultValue;
    }
}; //  DataJobLockType_Helper

} //  namespace DrataTec.HPCConnector
