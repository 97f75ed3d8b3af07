using System;
	
namespace InterProcess
{
  /// <summary>
  /// Overload without a time presumably lets the implementer supply its own.
  /// </summary>
  public interface LogObjectInterface
  {
    void addTolog(string message, LogLevel logLevel, System.DateTime dateTime);
    void addTolog(string message, LogLevel logLevel);
  }
}
