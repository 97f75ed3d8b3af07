using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using InterProcess.Types;
using Tools;

namespace InterProcess {
  /// <summary>
  /// Message server over this process's stdin and stdout: one compact JSON message a line, blank
  /// lines skipped. Command requests run concurrently and are answered in the order they finish.
  /// </summary>
  public class ProcessIPCCommServer {
    private string m_Name;
    private MessageWriter m_Writer;
    private IPCCommandProcessor m_Processor;
    // Subsystem of the latest request the processor answered without error. Processor events
    // carry it, since the processor does not name its subsystem.
    private IPCSubSystemType m_SubSystem = IPCSubSystemType.Unknown;
    private ConcurrentDictionary<int, CancellationTokenSource> m_Running = new ConcurrentDictionary<int, CancellationTokenSource>();
    private List<Task> m_Tasks = new List<Task>();
    private TaskCompletionSource<int> m_Disconnected = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// name is sent as the CommId of the Info answering a Connect; dataVersion is stamped on every
    /// message sent.
    /// </summary>
    public ProcessIPCCommServer(string name, MessageDataVersion dataVersion) {
      m_Name = name;
      m_Writer = new MessageWriter(Console.Out, dataVersion);
    }

    /// <summary>
    /// The processor's events go out as MessageCommandEvent, its log as MessageLog, and its
    /// disconnect event ends runAsync with 1.
    /// </summary>
    public void attachCommandProcessor(IPCCommandProcessor processor) {
      m_Processor = processor;
      processor.attachWriter(m_Writer);
      processor.commandProcessorEvent += (sender, e) => m_Writer.write(new MessageCommandEvent(m_SubSystem, e.eventId, e.data));
      processor.disconnectEvent += (sender, e) => m_Disconnected.TrySetResult(1);
    }

    /// <summary>
    /// Reads messages until a Disconnect, the end of input or the processor's disconnect event,
    /// then waits for the running commands and returns the exit code: 0, or 1 after a disconnect
    /// event.
    /// </summary>
    public async Task<int> runAsync() {
      m_Writer.Start();
      StreamReader input = new StreamReader(Console.OpenStandardInput());
      int exitCode = 0;
      while (true) {
        // The blocking read runs on its own task so that a disconnect event can end the wait.
        Task<string> read = Task.Run(() => input.ReadLine());
        if (await Task.WhenAny(read, m_Disconnected.Task) != read) {
          exitCode = m_Disconnected.Task.Result;
          foreach (var cancel in m_Running.Values) {
            cancel.Cancel();
          }
          break;
        }
        string line = read.Result;
        if (line == null || !handleLine(line)) {
          break;
        }
      }
      Task[] tasks;
      lock (m_Tasks) {
        tasks = m_Tasks.ToArray();
      }
      await Task.WhenAll(tasks);
      await m_Writer.Join();
      return exitCode;
    }

    // Returns false for a Disconnect.
    private bool handleLine(string line) {
      if (string.IsNullOrWhiteSpace(line)) {
        return true;
      }
      MessageBase message;
      try {
        message = new MessageBase(JsonNode.Parse(line).AsObject());
      } catch (Exception e) {
        m_Writer.writeLog("Invalid message: " + MessageHelpers.generateExceptionMessage(e), LogLevel.Error, DateTime.UtcNow);
        return true;
      }
      if (!MessageVersion.isCompatible(message.getVersion())) {
        m_Writer.writeLog("Incompatible message version: " + message.getVersion().toString('.'), LogLevel.Error, DateTime.UtcNow);
        return true;
      }
      switch (message.getType()) {
        case MessageType.Connect:
          m_Writer.write(new ServerMessageInfo(m_Name, DataHelpers.myServerInfo(), new SimpleOptional<HeartBeatInfo>()));
          break;
        case MessageType.HeartBeat:
          MessageHeartBeat heartBeat = new MessageHeartBeat();
          heartBeat.setHeartBeatTime(DateTime.UtcNow);
          m_Writer.write(heartBeat);
          break;
        case MessageType.Disconnect:
          return false;
        case MessageType.CommandRequest:
          startCommand(new MessageCommandRequest(message));
          break;
        case MessageType.CommandCancel:
          CancellationTokenSource cancel;
          if (m_Running.TryGetValue(new MessageCommandCancel(message).getId(), out cancel)) {
            cancel.Cancel();
          }
          break;
        case MessageType.Info:
          // A client's Info needs no answer.
          break;
        default:
          m_Writer.writeLog("Unsupported message type: " + MessageType_Helper.toString(message.getType()), LogLevel.Warning, DateTime.UtcNow);
          break;
      }
      return true;
    }

    private void startCommand(MessageCommandRequest request) {
      CancellationTokenSource cancel = new CancellationTokenSource();
      m_Running[request.getId()] = cancel;
      CommandProgress progress = new CommandProgress(m_Writer, request, cancel.Token);
      Task task = Task.Run(async () => {
        MessageCommandReply reply;
        try {
          SimpleOptional<ClientInfo> client = request.getClient();
          MessageCommandReplyData data = await m_Processor.invokeCommandAsync(request.getSubSystem(), request.getCommandId(),
            request.getData(), client ? client.Value : null, progress);
          reply = MessageHelpers.createCommandReply(request, data);
          m_SubSystem = request.getSubSystem();
        } catch (Exception e) {
          reply = MessageHelpers.createCommandReply(request, e);
        }
        m_Running.TryRemove(new KeyValuePair<int, CancellationTokenSource>(request.getId(), cancel));
        m_Writer.write(reply);
      });
      lock (m_Tasks) {
        m_Tasks.Add(task);
      }
    }

    /// <summary>
    /// Progress of one request, sent as MessageCommandProgress with one entry each; its token is
    /// cancelled by a CommandCancel with the request's Id.
    /// </summary>
    private class CommandProgress : ToolProgress {
      private MessageWriter m_Writer;
      private MessageCommandRequest m_Request;
      private CancellationToken m_Token;

      public CommandProgress(MessageWriter writer, MessageCommandRequest request, CancellationToken token) {
        m_Writer = writer;
        m_Request = request;
        m_Token = token;
      }

      private void send(MessageProgress progress) {
        MessageCommandProgress message = MessageHelpers.createCommandProgress(m_Request);
        message.setProgressList(new List<MessageProgressInfo>() { new MessageProgressInfo(progress, DateTime.UtcNow) });
        m_Writer.write(message);
      }

      private void sendText(ProgressType type, string text) {
        MessageProgressGenericMessage progress = new MessageProgressGenericMessage(type);
        progress.setData(text);
        send(progress);
      }

      public void showMessage(string message) { sendText(ProgressType.Message, message); }
      public void showInformational(string message) { sendText(ProgressType.Informational, message); }
      public void fatalError(string message) { sendText(ProgressType.Error, message); }
      public void warning(string message) { sendText(ProgressType.Warning, message); }
      public CancellationToken getCancellationToken() { return m_Token; }

      public void setTotalProgressSteps(int totalProgress) {
        MessageProgressTotalProgressSteps progress = new MessageProgressTotalProgressSteps();
        progress.setData(totalProgress);
        send(progress);
      }
      public void setProgressStep(int curProgress) {
        MessageProgressProgressStep progress = new MessageProgressProgressStep();
        progress.setData(curProgress);
        send(progress);
      }
      public void incrementProgressStep(int incrementProgress) {
        MessageProgressIncrementProgressSteps progress = new MessageProgressIncrementProgressSteps();
        progress.setData(incrementProgress);
        send(progress);
      }
      public void addToTotalProgressSteps(int extraSteps) {
        MessageProgressAddToTotalProgressSteps progress = new MessageProgressAddToTotalProgressSteps();
        progress.setData(extraSteps);
        send(progress);
      }
    }
  }
}
