/*
 * Builds command replies and progress messages that echo the identifying fields of a request, and
 * flattens exception chains into a single error text.
 */
using System;
using InterProcess.Types;


namespace InterProcess {
  public class MessageHelpers {

    /// <summary>
    /// Recurses through inner exceptions, or through each exception in an AggregateException. It
    /// appends every line of the nested text after "\t\n". For example, A wrapping B wrapping C
    /// gives "B\t\nC" for B, then "A\t\nB\t\t\nC" for A. A null exception yields an empty string.
    /// </summary>
    public static string generateExceptionMessage(Exception e) {
      if (e == null) return "";
      string message = e.Message;
      if (e is AggregateException) {
        foreach (var inner in ((AggregateException)e).InnerExceptions) {
          foreach (string part in generateExceptionMessage(inner).Split('\n')) {
            message += "\t\n"+part;
          }
        }
      } else if (e.InnerException != null) {
        foreach (string part in generateExceptionMessage(e.InnerException).Split('\n')) {
          message += "\t\n" + part;
        }
      }
      return message;
    }

    /// <summary>
    /// Copies the subsystem, command id and id from the request so the reply can be matched to it.
    /// Neither data nor an error is set here.
    /// </summary>
    public static MessageCommandReply createCommandReply(MessageCommandRequest request) {
      MessageCommandReply reply = new MessageCommandReply();
      reply.setSubSystem(request.getSubSystem());
      reply.setCommandId(request.getCommandId());
      reply.setId(request.getId());
      return reply;
    }

    public static MessageCommandReply createCommandReply(MessageCommandRequest request, MessageCommandReplyData data) {
      MessageCommandReply reply = createCommandReply(request);
      reply.setData(data);
      return reply;
    }

    /// <summary>
    /// The error is wrapped in a SimpleOptional before being set on the reply.
    /// </summary>
    public static MessageCommandReply createCommandReply(MessageCommandRequest request, string error) {
      MessageCommandReply reply = createCommandReply(request);
      reply.setError(new SimpleOptional<string>(error));
      return reply;
    }

    public static MessageCommandReply createCommandReply(MessageCommandRequest request, Exception e) {
      return createCommandReply(request, generateExceptionMessage(e));
    }

    /// <summary>
    /// A progress message copies only the subsystem and id, not the command id.
    /// </summary>
    public static MessageCommandProgress createCommandProgress(MessageCommandRequest request) {
      MessageCommandProgress progress = new MessageCommandProgress();
      progress.setSubSystem(request.getSubSystem());
      progress.setId(request.getId());
      return progress;
    }
  }
}
