namespace Utilities
{
  /// <summary>
  /// An operating system and a hardware architecture. A value type, so equal pairs are equal keys;
  /// the default is (Unknown, Unknown).
  /// </summary>
  public struct Platform
  {
    public OperatingSystem os;
    public HardwareArchitecture arch;

    public Platform(OperatingSystem os, HardwareArchitecture arch)
    {
      this.os = os;
      this.arch = arch;
    }
  }
}
