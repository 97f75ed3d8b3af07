namespace ServiceDotNet
{
  /// <summary>
  /// Bit flags; All is the three channels together.
  /// </summary>
  enum StdIOChannelFlag : int
  {
    None = 0,
    StdIn = 1,
    StdOut = 2,
    StdErr = 4,
    All = StdIn | StdOut | StdErr
  }
}
