using System;

namespace Utilities {
  /// <summary>
  /// Maps OperatingSystem to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class OperatingSystem_Helper {
    public static string toString(OperatingSystem value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static OperatingSystem fromString(string str, OperatingSystem defaultValue = OperatingSystem.Unknown) {
      foreach (OperatingSystem value in Enum.GetValues<OperatingSystem>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
