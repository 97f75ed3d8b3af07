/*
 * Defines the base for objects that send subsystem commands to a handler and report events and
 * disconnection back. Subclasses implement invokeCommandAsync and raise notifications through
 * invokeEvent and invokeDisconnectEvent, which forward to any attached handlers.
 */
using System;
using InterProcess.Types;
using Tools;



namespace InterProcess {
  public struct IPCCommandEventArgs {
    public string eventId;
    public MessageCommandEventData data;


    public IPCCommandEventArgs(string eventId, MessageCommandEventData data) {
      this.eventId = eventId;
      this.data = data;
    }
  };

  public abstract partial class IPCCommandProcessor : LogObject {
    public abstract System.Threading.Tasks.Task<MessageCommandReplyData> invokeCommandAsync(IPCSubSystemType subSystem, string commandId,
      MessageCommandRequestData commandData, ClientInfo clientInfo, ToolProgress? progress = null);

    public MessageCommandReplyData invokeCommand(IPCSubSystemType subSystem, string commandId,
      MessageCommandRequestData commandData, ClientInfo clientInfo, ToolProgress? progress = null) {
      // Blocks until the task ends. Through GetAwaiter().GetResult(), a faulted task throws its
      // own exception rather than an AggregateException.
      return invokeCommandAsync(subSystem, commandId, commandData, clientInfo, progress).GetAwaiter().GetResult();
    }

    public event EventHandler<IPCCommandEventArgs>? commandProcessorEvent;
    public event EventHandler? disconnectEvent;
    protected void invokeEvent(string eventId, MessageCommandEventData eventData) {
      // When no handler is attached, the null-conditional call does nothing.
      commandProcessorEvent?.Invoke(this, new IPCCommandEventArgs(eventId, eventData));
    }
    protected void invokeDisconnectEvent() {
      disconnectEvent?.Invoke(this, new EventArgs());
    }

    protected IPCCommandProcessor() : base(null) { }

  }
}
