using System.Runtime.InteropServices;

namespace Utilities {
  /// <summary>
  /// Writes a Platform as "OperatingSystem-HardwareArchitecture", e.g. "Linux-x86_64", and reads
  /// it back; text that does not parse gives defaultValue.
  /// </summary>
  public class Platform_Helper {
    public static string toString(Platform value) {
      return OperatingSystem_Helper.toString(value.os) + "-" + value.arch.ToString();
    }

    public static Platform fromString(string str, Platform defaultValue = default(Platform)) {
      int sep = str.IndexOf('-');
      if (sep < 0) return defaultValue;
      OperatingSystem os = OperatingSystem_Helper.fromString(str.Substring(0, sep));
      HardwareArchitecture arch;
      if (!System.Enum.TryParse(str.Substring(sep + 1), out arch) || !System.Enum.IsDefined(arch)) return defaultValue;
      return new Platform(os, arch);
    }

    /// <summary>
    /// The platform of the running process.
    /// </summary>
    public static Platform platform() {
      OperatingSystem os = System.OperatingSystem.IsWindows() ? OperatingSystem.Windows
        : System.OperatingSystem.IsLinux() ? OperatingSystem.Linux : OperatingSystem.Unknown;
      HardwareArchitecture arch;
      switch (RuntimeInformation.OSArchitecture) {
        case Architecture.X64:   arch = HardwareArchitecture.x86_64; break;
        case Architecture.X86:   arch = HardwareArchitecture.x86_32; break;
        case Architecture.Arm64: arch = HardwareArchitecture.aarch64; break;
        case Architecture.Arm:   arch = HardwareArchitecture.aarch32; break;
        default:                 arch = HardwareArchitecture.Unknown; break;
      }
      return new Platform(os, arch);
    }
  };
}
