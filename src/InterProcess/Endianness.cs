namespace InterProcess
{
  /// <summary>
  /// Byte order of custom progress data; only Unknown is used.
  /// </summary>
  public enum Endianness : int
  {
    Unknown = 0
  }
}
