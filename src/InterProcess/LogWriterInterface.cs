/*
 * Contract for writing one message at a given log level and time.
 */
using System;
	
namespace InterProcess
{
  public interface LogWriterInterface
  {
    void writeLog(string message, LogLevel logLevel, System.DateTime dateTime);
  }
}
