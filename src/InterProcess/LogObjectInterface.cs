/*
 * Contract for adding a message at a log level, with or without an explicit timestamp.
 */
using System;
	
namespace InterProcess
{
  public interface LogObjectInterface
  {
    void addToLog(string message, LogLevel logLevel, System.DateTime dateTime);
    void addToLog(string message, LogLevel logLevel);
  }
}
