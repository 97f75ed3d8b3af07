/*
 * Flags enum: SymbolicLink (16) is ORed with File or Directory, giving 17 and 18.
 */
using System;

namespace InterProcess
{
  [Flags]
  public enum FileType : int
  {
    Unknown = 0,
    File = 1,
    Directory = 2,
    SymbolicLink = 16,
    SymbolicLinkFile = SymbolicLink | File,
    SymbolicLinkDirectory = SymbolicLink | Directory,
  }
}
