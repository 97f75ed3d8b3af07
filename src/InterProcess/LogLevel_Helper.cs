using System;

namespace InterProcess {
  /// <summary>
  /// Maps LogLevel to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class LogLevel_Helper {
    public static string toString(LogLevel value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static LogLevel fromString(string str, LogLevel defaultValue = LogLevel.None) {
      foreach (LogLevel value in Enum.GetValues<LogLevel>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
