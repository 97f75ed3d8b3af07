namespace InterProcess
{
  public enum DirectoryFilterType : int
  {
    Unknown = 0,
    Wildcard,
    RegExp
  }
}
