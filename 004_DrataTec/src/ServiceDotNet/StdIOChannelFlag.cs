namespace ServiceDotNet
{
  /// <summary>
  /// Bit flags; All is 15, which also sets the unused bit 8.
  /// </summary>
  enum StdIOChannelFlag : int
  {
    None = 0,
    StdIn = 1,
    StdOut = 2,
    StdErr = 4,
    All = 15
  }
}
