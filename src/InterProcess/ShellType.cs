/*
 * Shell kinds counting up from Unknown at zero: CMD 1, csh 2, bash 3.
 */
namespace InterProcess
{
  public enum ShellType : int
  {
    Unknown = 0,
    CMD,
    csh,
    bash,
  }
}
