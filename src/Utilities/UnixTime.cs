using System;

namespace Utilities {
  /// <summary>
  /// Unix time in milliseconds since 1970-01-01 UTC.
  /// </summary>
  public class UnixTime {
    /// <summary>
    /// A local or unspecified time is taken as local time and converted to UTC first.
    /// </summary>
    public static long unixTimeMsecsFromDateTime(DateTime dateTime) {
      return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// The result is a UTC time.
    /// </summary>
    public static DateTime unixTimeMsecsToDateTime(long msecs) {
      return DateTimeOffset.FromUnixTimeMilliseconds(msecs).UtcDateTime;
    }
  }
}
