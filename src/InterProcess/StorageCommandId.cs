/*
 * Storage command codes for file and directory operations, counting up from Unknown at zero, so
 * DirectoryInfo is 14.
 */
namespace InterProcess
{
  public enum StorageCommandId : int
  {
    Unknown = 0,
    FileCreate,
    FileWrite,
    FileRead,
    FileRemove,
    FileCopy,
    FileUpload,
    FileDownload,
    FileInfo,
    FileStorageInfo,
    DirectoryCreate,
    DirectoryFileInfoList,
    DirectoryRemove,
    DirectoryStorageInfo,
    DirectoryInfo,
  }
}
