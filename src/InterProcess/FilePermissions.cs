namespace InterProcess
{
  /// <summary>
  /// Bit flags in the order of FilePermissions_Helper, with the Unix permission bit values.
  /// </summary>
  [System.Flags]
  public enum FilePermissions : int
  {
    None = 0,
    OtherExecute = 1,
    OtherWrite = 2,
    OtherRead = 4,
    GroupExecute = 8,
    GroupWrite = 16,
    GroupRead = 32,
    UserExecute = 64,
    UserWrite = 128,
    UserRead = 256
  }
}
