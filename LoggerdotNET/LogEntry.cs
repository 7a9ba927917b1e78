namespace LoggerdotNET
{
    using System.Threading;

    /// <summary>
    /// One queued log line. A single background thread writes the queued entries, in order, to
    /// s_filePath.
    /// </summary>
    public class LogEntry
    {
        public static string s_filePath;

        public static BlockingQueue<LogEntry> m_Queue = new BlockingQueue<LogEntry>(100);

        private string m_message;

        static LogEntry()
        {
            var writer = new Thread(WriteEntries) { IsBackground = true, Name = "LogWriter" };
            writer.Start();
        }

        public LogEntry(string message)
        {
            m_message = message;
        }

        private static void WriteEntries()
        {
            while (true)
            {
                var entry = m_Queue.Dequeue();
                Logger.LogToFile(s_filePath, entry.m_message);
            }
        }
    }
}
