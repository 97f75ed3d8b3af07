/*
 * Message kinds for connection control, plain traffic, and command request, reply, progress,
 * cancel and event.
 */
namespace InterProcess
{
  public enum MessageType : int
  {
    Unknown = 0,

    Connect,
    Disconnect,
    HeartBeat,

    Log,
    Info,
    Echo,
    Event,

    CommandRequest,
    CommandReply,
    CommandProgress,
    CommandCancel,
    CommandEvent
  }
}
