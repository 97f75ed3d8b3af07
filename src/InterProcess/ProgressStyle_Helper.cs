using System;

namespace InterProcess {
  /// <summary>
  /// Maps ProgressStyle to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class ProgressStyle_Helper {
    public static string toString(ProgressStyle value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static ProgressStyle fromString(string str, ProgressStyle defaultValue = ProgressStyle.Unknown) {
      foreach (ProgressStyle value in Enum.GetValues<ProgressStyle>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
