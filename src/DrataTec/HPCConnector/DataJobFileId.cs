namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Well-known files of a job's storage.
    /// </summary>
    public enum DataJobFileId
    {
        Unknown,
        MetaDataFile,
        InputModelFile,
        OutputModelFile,
        CancelFile,
        CFDProgressFile,
        ExitCodeFile,
        CheckPointInfoFile,
    }
}
