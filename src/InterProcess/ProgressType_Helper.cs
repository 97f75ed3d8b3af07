using System;

namespace InterProcess {
  /// <summary>
  /// Maps ProgressType to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class ProgressType_Helper {
    public static string toString(ProgressType value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static ProgressType fromString(string str, ProgressType defaultValue = ProgressType.None) {
      foreach (ProgressType value in Enum.GetValues<ProgressType>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
