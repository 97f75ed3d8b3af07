/*
 * Passes each log message up a chain of parent sinks and to an optional writer, so a message added
 * to a child also reaches every ancestor's writer. Overloads without a time use the current UTC
 * time, and exception overloads log the generated message at Error level.
 */
namespace InterProcess {
    /*!
     * \class LogObject
     * \brief Simple message sink that accepts log messages
     */
    public class LogObject: LogObjectInterface {
        public LogObject(LogObjectInterface parent = null) {
            m_Parent = parent;
        }

        private LogObjectInterface m_Parent = null;

        public void attachParent(LogObjectInterface p) {
            m_Parent = p;
        }

        private LogWriterInterface m_Writer = null;

        public void attachWriter(LogWriterInterface writer) { m_Writer = writer; }

        public void addToLog(string message, LogLevel logLevel, System.DateTime dateTime) {
            // The parent gets the message before the local writer; a null parent or writer is
            // skipped, so with neither attached the message is dropped.
            if (m_Parent != null) {
                m_Parent.addToLog(message, logLevel, dateTime);
            }
            if (m_Writer != null) {
                m_Writer.writeLog(message, logLevel, dateTime);
            }
        }
        public void addToLog(string message, LogLevel logLevel) {
            addToLog(message, logLevel, System.DateTime.UtcNow);
        }
        public void addToLog(System.Exception e, System.DateTime dateTime) {
            addToLog(MessageHelpers.generateExceptionMessage(e), LogLevel.Error, dateTime);
        }
        public void addToLog(System.Exception e) {
            addToLog(e, System.DateTime.UtcNow);
        }    
    }
}
