using System;

namespace InterProcess {
  /// <summary>
  /// Maps MessageType to its member name and back. Names match exactly and case-sensitively; an
  /// unnamed value gives an empty string and unmatched text gives defaultValue.
  /// </summary>
  public class MessageType_Helper {
    public static string toString(MessageType value) {
      return Enum.IsDefined(value) ? value.ToString() : "";
    }

    public static MessageType fromString(string str, MessageType defaultValue = MessageType.Unknown) {
      foreach (MessageType value in Enum.GetValues<MessageType>()) {
        if (toString(value) == str) return value;
      }
      return defaultValue;
    }
  };
}
