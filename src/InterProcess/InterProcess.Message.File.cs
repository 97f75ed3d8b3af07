/*
 * Converts the file-related enums to and from text, and defines the FileInfo and StorageInfo
 * payloads built on BasicJsonObject. FileType and FilePermissions are treated as flag sets:
 * toString writes the name of each set flag joined by commas, and fromString splits on commas and
 * ORs the flag for each name back together. StorageCommandId, StorageEventId and
 * DirectoryFilterType map one value to one name. FileInfo stores Type and Permissions through
 * these helpers and ModTime as UTC text, and StorageInfo holds three unsigned 64-bit counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
/// <summary>
/// Maps FileType values to names and back, either one flag at a time or as a comma-joined set.
/// </summary>
public class FileType_Helper
{
    
    /// <summary>
    /// Matches only a single named value; a combination of flags, or any unlisted value, returns an
    /// empty string.
    /// </summary>
    public static string flagToString(FileType value)
    {
        if (value ==  FileType.Unknown)
        {
            return "Unknown";
        }
        else if (value ==  FileType.File)
        {
            return "File";
        }
        else if (value ==  FileType.Directory)
        {
            return "Directory";
        }
        else if (value ==  FileType.SymbolicLink)
        {
            return "SymbolicLink";
        }
        else if (value ==  FileType.SymbolicLinkFile)
        {
            return "SymbolicLinkFile";
        }
        else if (value ==  FileType.SymbolicLinkDirectory)
        {
            return "SymbolicLinkDirectory";
        }
        return "";
    }
    
    /// <summary>
    /// Matching is exact and case-sensitive, so any other text, including a name with surrounding
    /// spaces, returns defaultValue.
    /// </summary>
    public static FileType flagFromString(string str, FileType defaultValue = FileType.Unknown)
    {
        if (str == "Unknown")
        {
            return FileType.Unknown;
        }
        else if (str == "File")
        {
            return FileType.File;
        }
        else if (str == "Directory")
        {
            return FileType.Directory;
        }
        else if (str == "SymbolicLink")
        {
            return FileType.SymbolicLink;
        }
        else if (str == "SymbolicLinkFile")
        {
            return FileType.SymbolicLinkFile;
        }
        else if (str == "SymbolicLinkDirectory")
        {
            return FileType.SymbolicLinkDirectory;
        }
        return defaultValue;
    }
    
    /// <summary>
    /// A flag's name is added only when all of its bits are set. Names are appended in the fixed
    /// order of the checks below and joined with commas and no spaces, which matches the exact
    /// per-part comparison in fromString.
    /// </summary>
    public static string toString(FileType value)
    {
        List<string> names = new List<string>();
        if ((value & FileType.Unknown) == 0)
        {
            names.Add(flagToString(FileType.Unknown));
        }
        if ((value & FileType.File) == FileType.File)
        {
            names.Add(flagToString(FileType.File));
        }
        if ((value & FileType.Directory) == FileType.Directory)
        {
            names.Add(flagToString(FileType.Directory));
        }
        if ((value & FileType.SymbolicLink) == FileType.SymbolicLink)
        {
            names.Add(flagToString(FileType.SymbolicLink));
        }
        if ((value & FileType.SymbolicLinkFile) == FileType.SymbolicLinkFile)
        {
            names.Add(flagToString(FileType.SymbolicLinkFile));
        }
        if ((value & FileType.SymbolicLinkDirectory) == FileType.SymbolicLinkDirectory)
        {
            names.Add(flagToString(FileType.SymbolicLinkDirectory));
        }
        return String.Join(",", names);
    }
    
    /// <summary>
    /// Null or empty text returns defaultValue. Otherwise the result starts from FileType.Unknown
    /// and ORs in the flag for each comma-separated part, so non-empty text never returns
    /// defaultValue. A part that matches no name contributes FileType.Unknown: for example,
    /// "File,Bogus" reads back as File ORed with Unknown.
    /// </summary>
    public static FileType fromString(string str, FileType defaultValue = FileType.Unknown)
    {
        if (String.IsNullOrEmpty(str))
        {
            return defaultValue;
        }
        string[] parts = str.Split(new char[]{ ',' });
        FileType result = FileType.Unknown;
        for (int i = 0; i < parts.Length; i++)
        {
            result |= flagFromString(parts[i], FileType.Unknown);
        }
        return result;
    }
}

/// <summary>
/// Uses the same name mapping as FileType_Helper, applied to the User, Group and Other read, write
/// and execute flags.
/// </summary>
public class FilePermissions_Helper
{
    
    /// <summary>
    /// Returns the name of exactly one permission flag or None. A mix such as UserRead with
    /// UserWrite gives an empty string, which is why toString tests each flag separately.
    /// </summary>
    public static string flagToString(FilePermissions value)
    {
        if (value ==  FilePermissions.None)
        {
            return "None";
        }
        else if (value ==  FilePermissions.OtherExecute)
        {
            return "OtherExecute";
        }
        else if (value ==  FilePermissions.OtherWrite)
        {
            return "OtherWrite";
        }
        else if (value ==  FilePermissions.OtherRead)
        {
            return "OtherRead";
        }
        else if (value ==  FilePermissions.GroupExecute)
        {
            return "GroupExecute";
        }
        else if (value ==  FilePermissions.GroupWrite)
        {
            return "GroupWrite";
        }
        else if (value ==  FilePermissions.GroupRead)
        {
            return "GroupRead";
        }
        else if (value ==  FilePermissions.UserExecute)
        {
            return "UserExecute";
        }
        else if (value ==  FilePermissions.UserWrite)
        {
            return "UserWrite";
        }
        else if (value ==  FilePermissions.UserRead)
        {
            return "UserRead";
        }
        return "";
    }
    
    /// <summary>
    /// Exact, case-sensitive match against the ten names; anything else returns defaultValue, which
    /// is None unless the caller passes another value.
    /// </summary>
    public static FilePermissions flagFromString(string str, FilePermissions defaultValue = FilePermissions.None)
    {
        if (str == "None")
        {
            return FilePermissions.None;
        }
        else if (str == "OtherExecute")
        {
            return FilePermissions.OtherExecute;
        }
        else if (str == "OtherWrite")
        {
            return FilePermissions.OtherWrite;
        }
        else if (str == "OtherRead")
        {
            return FilePermissions.OtherRead;
        }
        else if (str == "GroupExecute")
        {
            return FilePermissions.GroupExecute;
        }
        else if (str == "GroupWrite")
        {
            return FilePermissions.GroupWrite;
        }
        else if (str == "GroupRead")
        {
            return FilePermissions.GroupRead;
        }
        else if (str == "UserExecute")
        {
            return FilePermissions.UserExecute;
        }
        else if (str == "UserWrite")
        {
            return FilePermissions.UserWrite;
        }
        else if (str == "UserRead")
        {
            return FilePermissions.UserRead;
        }
        return defaultValue;
    }
    
    /// <summary>
    /// Checks the flags from OtherExecute up to UserRead and joins the names of those fully set
    /// with commas. The text therefore lists permissions in that fixed order, whatever order the
    /// value was built in.
    /// </summary>
    public static string toString(FilePermissions value)
    {
        List<string> names = new List<string>();
        if ((value & FilePermissions.None) == 0)
        {
            names.Add(flagToString(FilePermissions.None));
        }
        if ((value & FilePermissions.OtherExecute) == FilePermissions.OtherExecute)
        {
            names.Add(flagToString(FilePermissions.OtherExecute));
        }
        if ((value & FilePermissions.OtherWrite) == FilePermissions.OtherWrite)
        {
            names.Add(flagToString(FilePermissions.OtherWrite));
        }
        if ((value & FilePermissions.OtherRead) == FilePermissions.OtherRead)
        {
            names.Add(flagToString(FilePermissions.OtherRead));
        }
        if ((value & FilePermissions.GroupExecute) == FilePermissions.GroupExecute)
        {
            names.Add(flagToString(FilePermissions.GroupExecute));
        }
        if ((value & FilePermissions.GroupWrite) == FilePermissions.GroupWrite)
        {
            names.Add(flagToString(FilePermissions.GroupWrite));
        }
        if ((value & FilePermissions.GroupRead) == FilePermissions.GroupRead)
        {
            names.Add(flagToString(FilePermissions.GroupRead));
        }
        if ((value & FilePermissions.UserExecute) == FilePermissions.UserExecute)
        {
            names.Add(flagToString(FilePermissions.UserExecute));
        }
        if ((value & FilePermissions.UserWrite) == FilePermissions.UserWrite)
        {
            names.Add(flagToString(FilePermissions.UserWrite));
        }
        if ((value & FilePermissions.UserRead) == FilePermissions.UserRead)
        {
            names.Add(flagToString(FilePermissions.UserRead));
        }
        return String.Join(",", names);
    }
    
    /// <summary>
    /// Null or empty text gives defaultValue. Otherwise each comma-separated name is ORed into a
    /// value that starts at None, and names that match nothing contribute FilePermissions.None.
    /// Example: "UserRead,UserWrite" gives UserRead | UserWrite.
    /// </summary>
    public static FilePermissions fromString(string str, FilePermissions defaultValue = FilePermissions.None)
    {
        if (String.IsNullOrEmpty(str))
        {
            return defaultValue;
        }
        string[] parts = str.Split(new char[]{ ',' });
        FilePermissions result = FilePermissions.None;
        for (int i = 0; i < parts.Length; i++)
        {
            result |= flagFromString(parts[i], FilePermissions.None);
        }
        return result;
    }
}

/// <summary>
/// Describes one file-system entry by string Id, Name and ParentId, plus Type, Permissions, ModTime
/// and Size. Type and Permissions go through the helpers above, so they are stored as comma-joined
/// names.
/// </summary>
public class FileInfo : BasicJsonObject
{
    
    public FileInfo()
    {
    }
    
    public FileInfo(FileInfo o) : base(o)
    {
    }
    
    public FileInfo(JsonObject o) : base(o)
    {
    }
    
    public FileInfo(BasicJsonObject o) : base(o)
    {
    }
    
    public string getId()
    {
        // Id, Name and ParentId each read as an empty string when absent.
        return getItemString("Id","");
    }
    
    public void setId(string value)
    {
        this.setItemString("Id", value);
    }
    
    public string getName()
    {
        return getItemString("Name","");
    }
    
    public void setName(string value)
    {
        this.setItemString("Name", value);
    }
    
    public string getParentId()
    {
        return getItemString("ParentId","");
    }
    
    public void setParentId(string value)
    {
        this.setItemString("ParentId", value);
    }
    
    public FileType getType()
    {
        // Stored Type text goes through FileType_Helper.fromString, so a missing key gives
        // FileType.Unknown, and an unrecognized name contributes Unknown to the combined flags.
        return FileType_Helper.fromString(getItemString("Type",""), FileType.Unknown);
    }
    
    public void setType(FileType value)
    {
        this.setItemString("Type", FileType_Helper.toString(value));
    }
    
    public FilePermissions getPermissions()
    {
        // Read back through FilePermissions_Helper.fromString, so an empty value gives
        // FilePermissions.None.
        return FilePermissions_Helper.fromString(getItemString("Permissions",""), FilePermissions.None);
    }
    
    public void setPermissions(FilePermissions value)
    {
        this.setItemString("Permissions", FilePermissions_Helper.toString(value));
    }
    
    public DateTime getModTime()
    {
        // With RoundtripKind, DateTime.Parse returns a UTC DateTime for text written by
        // setModTime; it throws FormatException when the stored text is empty or not a date.
        return DateTime.Parse(getItemString("ModTime",""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
    }
    
    public void setModTime(DateTime value)
    {
        // The value is converted to UTC first, and ToUniversalTime treats a DateTime of
        // Unspecified kind as local. The fixed pattern keeps milliseconds and ends in a literal Z,
        // so anything finer than a millisecond is lost.
        this.setItemString("ModTime", value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public UInt64 getSize()
    {
        // Size reads as 0 when absent.
        return getItemUInt64("Size",0);
    }
    
    public void setSize(UInt64 value)
    {
        this.setItemUInt64("Size", value);
    }
}

/// <summary>
/// Holds three unsigned 64-bit values: Free, Available and Total. None is checked against the
/// others, so Free or Available can exceed Total if set that way.
/// </summary>
public class StorageInfo : BasicJsonObject
{
    
    public StorageInfo()
    {
    }
    
    public StorageInfo(StorageInfo o) : base(o)
    {
    }
    
    public StorageInfo(JsonObject o) : base(o)
    {
    }
    
    public StorageInfo(BasicJsonObject o) : base(o)
    {
    }
    
    public UInt64 getFree()
    {
        // Each of the three getters reads 0 when its key is absent.
        return getItemUInt64("Free",0);
    }
    
    public void setFree(UInt64 value)
    {
        this.setItemUInt64("Free", value);
    }
    
    public UInt64 getAvailable()
    {
        return getItemUInt64("Available",0);
    }
    
    public void setAvailable(UInt64 value)
    {
        this.setItemUInt64("Available", value);
    }
    
    public UInt64 getTotal()
    {
        return getItemUInt64("Total",0);
    }
    
    public void setTotal(UInt64 value)
    {
        this.setItemUInt64("Total", value);
    }
}

/// <summary>
/// Maps each StorageCommandId value to a name and back, one to one; unlike the file flags, no
/// combinations are handled here.
/// </summary>
public class StorageCommandId_Helper
{
    
    /// <summary>
    /// Returns an empty string for any value outside the fifteen listed, such as a cast integer
    /// with no name.
    /// </summary>
    public static string toString(StorageCommandId value)
    {
        if (value ==  StorageCommandId.Unknown)
        {
            return "Unknown";
        }
        else if (value ==  StorageCommandId.FileCreate)
        {
            return "FileCreate";
        }
        else if (value ==  StorageCommandId.FileWrite)
        {
            return "FileWrite";
        }
        else if (value ==  StorageCommandId.FileRead)
        {
            return "FileRead";
        }
        else if (value ==  StorageCommandId.FileRemove)
        {
            return "FileRemove";
        }
        else if (value ==  StorageCommandId.FileCopy)
        {
            return "FileCopy";
        }
        else if (value ==  StorageCommandId.FileUpload)
        {
            return "FileUpload";
        }
        else if (value ==  StorageCommandId.FileDownload)
        {
            return "FileDownload";
        }
        else if (value ==  StorageCommandId.FileInfo)
        {
            return "FileInfo";
        }
        else if (value ==  StorageCommandId.FileStorageInfo)
        {
            return "FileStorageInfo";
        }
        else if (value ==  StorageCommandId.DirectoryCreate)
        {
            return "DirectoryCreate";
        }
        else if (value ==  StorageCommandId.DirectoryFileInfoList)
        {
            return "DirectoryFileInfoList";
        }
        else if (value ==  StorageCommandId.DirectoryRemove)
        {
            return "DirectoryRemove";
        }
        else if (value ==  StorageCommandId.DirectoryStorageInfo)
        {
            return "DirectoryStorageInfo";
        }
        else if (value ==  StorageCommandId.DirectoryInfo)
        {
            return "DirectoryInfo";
        }
        return "";
    }
    
    /// <summary>
    /// Compares exactly and case-sensitively, in the same order as toString. Unmatched text,
    /// including null or an empty string, returns defaultValue, which is Unknown unless overridden.
    /// </summary>
    public static StorageCommandId fromString(string str, StorageCommandId defaultValue = StorageCommandId.Unknown)
    {
        if (str == "Unknown")
        {
            return StorageCommandId.Unknown;
        }
        else if (str == "FileCreate")
        {
            return StorageCommandId.FileCreate;
        }
        else if (str == "FileWrite")
        {
            return StorageCommandId.FileWrite;
        }
        else if (str == "FileRead")
        {
            return StorageCommandId.FileRead;
        }
        else if (str == "FileRemove")
        {
            return StorageCommandId.FileRemove;
        }
        else if (str == "FileCopy")
        {
            return StorageCommandId.FileCopy;
        }
        else if (str == "FileUpload")
        {
            return StorageCommandId.FileUpload;
        }
        else if (str == "FileDownload")
        {
            return StorageCommandId.FileDownload;
        }
        else if (str == "FileInfo")
        {
            return StorageCommandId.FileInfo;
        }
        else if (str == "FileStorageInfo")
        {
            return StorageCommandId.FileStorageInfo;
        }
        else if (str == "DirectoryCreate")
        {
            return StorageCommandId.DirectoryCreate;
        }
        else if (str == "DirectoryFileInfoList")
        {
            return StorageCommandId.DirectoryFileInfoList;
        }
        else if (str == "DirectoryRemove")
        {
            return StorageCommandId.DirectoryRemove;
        }
        else if (str == "DirectoryStorageInfo")
        {
            return StorageCommandId.DirectoryStorageInfo;
        }
        else if (str == "DirectoryInfo")
        {
            return StorageCommandId.DirectoryInfo;
        }
        return defaultValue;
    }
}

/// <summary>
/// StorageEventId has only Unknown mapped, so every other value writes as an empty string and every
/// other text reads as defaultValue.
/// </summary>
public class StorageEventId_Helper
{
    
    public static string toString(StorageEventId value)
    {
        if (value ==  StorageEventId.Unknown)
        {
            return "Unknown";
        }
        return "";
    }
    
    public static StorageEventId fromString(string str, StorageEventId defaultValue = StorageEventId.Unknown)
    {
        if (str == "Unknown")
        {
            return StorageEventId.Unknown;
        }
        return defaultValue;
    }
}

/// <summary>
/// Maps DirectoryFilterType to Unknown, Wildcard or RegExp text and back.
/// </summary>
public class DirectoryFilterType_Helper
{
    
    public static string toString(DirectoryFilterType value)
    {
        if (value ==  DirectoryFilterType.Unknown)
        {
            return "Unknown";
        }
        else if (value ==  DirectoryFilterType.Wildcard)
        {
            return "Wildcard";
        }
        else if (value ==  DirectoryFilterType.RegExp)
        {
            return "RegExp";
        }
        // Any unlisted value writes as an empty string, which fromString turns into its
        // defaultValue (Wildcard unless overridden), so such a value does not survive a round
        // trip.
        return "";
    }
    
    /// <summary>
    /// Unlike the other helpers, the fallback defaults to Wildcard rather than Unknown, so missing
    /// or unrecognized text yields Wildcard unless the caller passes another default.
    /// </summary>
    public static DirectoryFilterType fromString(string str, DirectoryFilterType defaultValue = DirectoryFilterType.Wildcard)
    {
        if (str == "Unknown")
        {
            return DirectoryFilterType.Unknown;
        }
        else if (str == "Wildcard")
        {
            return DirectoryFilterType.Wildcard;
        }
        else if (str == "RegExp")
        {
            return DirectoryFilterType.RegExp;
        }
        return defaultValue;
    }
}

}
