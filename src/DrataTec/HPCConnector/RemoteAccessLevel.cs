namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Access bits of a queue user; the ReadWrite and CreateReadWrite names are unions of their
    /// parts.
    /// </summary>
    [System.Flags]
    public enum RemoteAccessLevel
    {
        None = 0,
        UserJobRead = 0x1,
        UserJobWrite = 0x2,
        UserJobReadWrite = UserJobRead | UserJobWrite,
        UserJobCreate = 0x4,
        UserJobCreateReadWrite = UserJobCreate | UserJobReadWrite,
        GroupJobRead = 0x8,
        GroupJobWrite = 0x10,
        GroupJobReadWrite = GroupJobRead | GroupJobWrite,
        GroupJobCreate = 0x20,
        GroupJobCreateReadWrite = GroupJobCreate | GroupJobReadWrite,
        OtherJobRead = 0x40,
        OtherJobWrite = 0x80,
        OtherJobReadWrite = OtherJobRead | OtherJobWrite,
        OtherJobCreate = 0x100,
        OtherJobCreateReadWrite = OtherJobCreate | OtherJobReadWrite,
        Manager = 0x200,
        Admin = 0x400,

        // The HPC Pack processor's names, mapped onto the user bits so they travel as the strings
        // above.
        JobView = UserJobRead,
        JobNew = UserJobCreate,
        JobModify = UserJobWrite,
        JobCancel = UserJobWrite,
        JobDelete = UserJobWrite,
        JobContinue = UserJobWrite,
    }
}
