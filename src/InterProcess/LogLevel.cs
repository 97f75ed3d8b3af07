/*
 * Log severity codes, running from None at zero to Debug_L5 at ten.
 */
namespace InterProcess
{
  public enum LogLevel : int
  {
    None = 0,
    Error = 1,
    Warning = 2,
    Message = 3,
    Informational = 4,
    LogInformational = 5,
    Debug = 6,
    Debug_L2 = 7,
    Debug_L3 = 8,
    Debug_L4 = 9,
    Debug_L5 = 10,
  }
}
