/*
 * CPU architecture codes: Unknown at zero, then 64- and 32-bit x86 and ARM.
 */
namespace Utilities
{
  public enum HardwareArchitecture : int
  {
    Unknown = 0,
    x86_64,
    x86_32,
    aarch64,
    aarch32
  }
}
