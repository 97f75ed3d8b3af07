using System;

namespace InterProcess {
  /// <summary>
  /// Maps Endianness to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class Endianness_Helper {
    public static string toString(Endianness value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static Endianness fromString(string str, Endianness defaultValue = Endianness.Unknown) {
      foreach (Endianness value in Enum.GetValues<Endianness>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
