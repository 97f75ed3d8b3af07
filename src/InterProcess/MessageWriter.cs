using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace InterProcess {
  /// <summary>
  /// Queued writer of messages, one compact JSON line each. Messages are turned into text when
  /// queued and written in order by one task, so concurrent senders never interleave lines.
  /// </summary>
  public class MessageWriter : LogWriterInterface {
    private TextWriter m_Output;
    private MessageDataVersion m_DataVersion;
    private Channel<string> m_Queue = Channel.CreateUnbounded<string>(new UnboundedChannelOptions { SingleReader = true });
    private Task m_Task = Task.CompletedTask;

    /// <summary>
    /// Writes to stderr, which leaves stdout to the reply of a one-shot command.
    /// </summary>
    public MessageWriter() : this(Console.Error) { }

    /// <summary>
    /// When dataVersion is given, every message written is stamped with it.
    /// </summary>
    public MessageWriter(TextWriter output, MessageDataVersion dataVersion = null) {
      m_Output = output;
      m_DataVersion = dataVersion;
    }

    public void Start() {
      m_Task = Task.Run(async () => {
        await foreach (string line in m_Queue.Reader.ReadAllAsync()) {
          await m_Output.WriteLineAsync(line);
          await m_Output.FlushAsync();
        }
      });
    }

    public void write(MessageBase message) {
      if (m_DataVersion != null) {
        message.setDataVersion(m_DataVersion);
      }
      m_Queue.Writer.TryWrite(message.@get().ToJsonString());
    }

    /// <summary>
    /// Sends a MessageLog with one entry whose progress type is the log level.
    /// </summary>
    public void writeLog(string message, LogLevel logLevel, DateTime dateTime) {
      MessageProgressGenericMessage progress = new MessageProgressGenericMessage((ProgressType)logLevel);
      progress.setData(message);
      MessageLog log = new MessageLog();
      log.setProgressList(new List<MessageProgressInfo>() { new MessageProgressInfo(progress, dateTime) });
      write(log);
    }

    public void writeLog(Exception e) {
      writeLog(MessageHelpers.generateExceptionMessage(e), LogLevel.Error, DateTime.UtcNow);
    }

    /// <summary>
    /// Ends the queue and completes once everything queued is written; later messages are dropped.
    /// </summary>
    public Task Join() {
      m_Queue.Writer.TryComplete();
      return m_Task;
    }
  }
}
