/*
 * Maps each CommandId member to the string spelled exactly like its name, and back, covering forty
 * members in both directions. toString uses a switch over the enum. fromString tests the input
 * against each name in turn and returns at the first equal one. The two lists are kept by hand, so
 * a member added to CommandId needs a case here and a comparison below; otherwise it prints as ""
 * and parses to the default.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  CommandId_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class CommandId_Helper {
    //  static methods

    public static string toString(CommandId value) {
        // Each case returns a literal rather than calling value.ToString(), so the produced text
        // is fixed here and does not follow a later rename of the enum member.
        switch (value) {
            case CommandId.Unknown: return "Unknown";
            case CommandId.Initialize: return "Initialize";
            case CommandId.Terminate: return "Terminate";
            case CommandId.UpdateConfig: return "UpdateConfig";
            case CommandId.QueueInfo: return "QueueInfo";
            case CommandId.QueueListJobIds: return "QueueListJobIds";
            case CommandId.QueueCanAccessFilePath: return "QueueCanAccessFilePath";
            case CommandId.QueueCanAccessDeployment: return "QueueCanAccessDeployment";
            case CommandId.QueueSpecial: return "QueueSpecial";
            // The QueueJobAdd, QueueJobAddContinue and QueueJobModify families each have plain,
            // Command and Validate forms. Each form gets its own case, so a typo in one string
            // changes only that member's text.
            case CommandId.QueueJobAdd: return "QueueJobAdd";
            case CommandId.QueueJobAddCommand: return "QueueJobAddCommand";
            case CommandId.QueueJobAddValidate: return "QueueJobAddValidate";
            case CommandId.QueueJobAddContinue: return "QueueJobAddContinue";
            case CommandId.QueueJobAddContinueCommand: return "QueueJobAddContinueCommand";
            case CommandId.QueueJobAddContinueValidate: return "QueueJobAddContinueValidate";
            case CommandId.QueueJobModify: return "QueueJobModify";
            case CommandId.QueueJobModifyCommand: return "QueueJobModifyCommand";
            case CommandId.QueueJobModifyValidate: return "QueueJobModifyValidate";
            case CommandId.QueueJobRemove: return "QueueJobRemove";
            case CommandId.QueueJobConfigure: return "QueueJobConfigure";
            case CommandId.QueueJobSubmit: return "QueueJobSubmit";
            case CommandId.QueueJobStateInfo: return "QueueJobStateInfo";
            case CommandId.QueueJobInfo: return "QueueJobInfo";
            case CommandId.QueueJobDiagnostics: return "QueueJobDiagnostics";
            case CommandId.QueueJobStop: return "QueueJobStop";
            case CommandId.QueueJobLock: return "QueueJobLock";
            case CommandId.QueueJobUnlock: return "QueueJobUnlock";
            case CommandId.QueueJobLockInfo: return "QueueJobLockInfo";
            case CommandId.QueueJobStorageFileId: return "QueueJobStorageFileId";
            case CommandId.QueueJobStorageDirectoryId: return "QueueJobStorageDirectoryId";
            case CommandId.QueueJobStorageInfo: return "QueueJobStorageInfo";
            case CommandId.QueueJobStorageMetaData: return "QueueJobStorageMetaData";
            case CommandId.QueueJobStorageRemove: return "QueueJobStorageRemove";
            case CommandId.QueueJobStorageFileRead: return "QueueJobStorageFileRead";
            case CommandId.QueueJobStorageFileCreate: return "QueueJobStorageFileCreate";
            case CommandId.QueueJobStorageFileWrite: return "QueueJobStorageFileWrite";
            case CommandId.QueueJobStorageFileInfo: return "QueueJobStorageFileInfo";
            case CommandId.QueueJobStorageFileDownload: return "QueueJobStorageFileDownload";
            case CommandId.QueueJobStorageFileUpload: return "QueueJobStorageFileUpload";
            case CommandId.QueueJobMetaDataFileId: return "QueueJobMetaDataFileId";
            // Reached for any numeric value that is not one of the forty listed members, for
            // example a value cast from an int outside the enum. The empty string returned here is
            // not matched by fromString.
            default: return "";
        }
    }

    /// <summary>
    /// Without a second argument, any unrecognised text, including null, yields CommandId.Unknown,
    /// the same result as the literal "Unknown". A caller can tell the two apart only by passing a
    /// different defaultValue.
    /// </summary>
    public static CommandId fromString(string str, CommandId defaultValue = CommandId.Unknown) {
        // == on strings is ordinal and case-sensitive and is false for null, so only the exact
        // spelling matches; " Unknown" with a leading space, or "unknown", goes to the fallback.
        if (str == "Unknown") { return CommandId.Unknown; }
        if (str == "Initialize") { return CommandId.Initialize; }
        if (str == "Terminate") { return CommandId.Terminate; }
        if (str == "UpdateConfig") { return CommandId.UpdateConfig; }
        if (str == "QueueInfo") { return CommandId.QueueInfo; }
        if (str == "QueueListJobIds") { return CommandId.QueueListJobIds; }
        if (str == "QueueCanAccessFilePath") { return CommandId.QueueCanAccessFilePath; }
        if (str == "QueueCanAccessDeployment") { return CommandId.QueueCanAccessDeployment; }
        if (str == "QueueSpecial") { return CommandId.QueueSpecial; }
        // Because equality is whole-string, "QueueJobAddCommand" does not stop at this shorter
        // "QueueJobAdd" test, so the order of these checks does not change the result.
        if (str == "QueueJobAdd") { return CommandId.QueueJobAdd; }
        if (str == "QueueJobAddCommand") { return CommandId.QueueJobAddCommand; }
        if (str == "QueueJobAddValidate") { return CommandId.QueueJobAddValidate; }
        if (str == "QueueJobAddContinue") { return CommandId.QueueJobAddContinue; }
        if (str == "QueueJobAddContinueCommand") { return CommandId.QueueJobAddContinueCommand; }
        if (str == "QueueJobAddContinueValidate") { return CommandId.QueueJobAddContinueValidate; }
        if (str == "QueueJobModify") { return CommandId.QueueJobModify; }
        if (str == "QueueJobModifyCommand") { return CommandId.QueueJobModifyCommand; }
        if (str == "QueueJobModifyValidate") { return CommandId.QueueJobModifyValidate; }
        if (str == "QueueJobRemove") { return CommandId.QueueJobRemove; }
        if (str == "QueueJobConfigure") { return CommandId.QueueJobConfigure; }
        if (str == "QueueJobSubmit") { return CommandId.QueueJobSubmit; }
        if (str == "QueueJobStateInfo") { return CommandId.QueueJobStateInfo; }
        if (str == "QueueJobInfo") { return CommandId.QueueJobInfo; }
        if (str == "QueueJobDiagnostics") { return CommandId.QueueJobDiagnostics; }
        if (str == "QueueJobStop") { return CommandId.QueueJobStop; }
        if (str == "QueueJobLock") { return CommandId.QueueJobLock; }
        if (str == "QueueJobUnlock") { return CommandId.QueueJobUnlock; }
        if (str == "QueueJobLockInfo") { return CommandId.QueueJobLockInfo; }
        // Lookup cost grows with position: "QueueJobMetaDataFileId" is compared against every
        // earlier name before it matches, which matters only if parsing sits on a hot path.
        if (str == "QueueJobStorageFileId") { return CommandId.QueueJobStorageFileId; }
        if (str == "QueueJobStorageDirectoryId") { return CommandId.QueueJobStorageDirectoryId; }
        if (str == "QueueJobStorageInfo") { return CommandId.QueueJobStorageInfo; }
        if (str == "QueueJobStorageMetaData") { return CommandId.QueueJobStorageMetaData; }
        if (str == "QueueJobStorageRemove") { return CommandId.QueueJobStorageRemove; }
        if (str == "QueueJobStorageFileRead") { return CommandId.QueueJobStorageFileRead; }
        if (str == "QueueJobStorageFileCreate") { return CommandId.QueueJobStorageFileCreate; }
        if (str == "QueueJobStorageFileWrite") { return CommandId.QueueJobStorageFileWrite; }
        if (str == "QueueJobStorageFileInfo") { return CommandId.QueueJobStorageFileInfo; }
        if (str == "QueueJobStorageFileDownload") { return CommandId.QueueJobStorageFileDownload; }
        if (str == "QueueJobStorageFileUpload") { return CommandId.QueueJobStorageFileUpload; }
        if (str == "QueueJobMetaDataFileId") { return CommandId.QueueJobMetaDataFileId; }
        // Reached when str matched none of the forty names; the caller's fallback is returned
        // unchanged.
        return defaultValue;
    }
}; //  CommandId_Helper

} //  namespace DrataTec.HPCConnector
