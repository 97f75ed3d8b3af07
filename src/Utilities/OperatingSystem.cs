/*
 * Operating system codes: Unknown zero, Windows one, Linux two.
 */
namespace Utilities
{
  public enum OperatingSystem : int
  {
    Unknown = 0,
    Windows,
    Linux
  }
}
