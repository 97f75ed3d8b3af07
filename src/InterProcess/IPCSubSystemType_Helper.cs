using System;

namespace InterProcess {
  /// <summary>
  /// Maps IPCSubSystemType to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class IPCSubSystemType_Helper {
    public static string toString(IPCSubSystemType value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static IPCSubSystemType fromString(string str, IPCSubSystemType defaultValue = IPCSubSystemType.Unknown) {
      foreach (IPCSubSystemType value in Enum.GetValues<IPCSubSystemType>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
