/*
 * A generic blocking queue pairs a lock-guarded Queue with a semaphore counting queued items, so
 * Dequeue waits until an Enqueue releases it. Logger's static methods wrap messages and exception
 * text in LogEntry objects and put them on LogEntry.m_Queue, while LogToFile appends one
 * timestamped line to a file and ignores any error.
 */
namespace LoggerdotNET
{
    using System.Threading;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using System.IO;

    public class BlockingQueue<T>
    {
        private Queue<T> m_queue;
        /// <summary>
        /// Starts at zero with no practical maximum, so each Release matches one queued item and
        /// WaitOne blocks while none remain.
        /// </summary>
        private Semaphore m_Semaphore = new Semaphore(0, System.Int32.MaxValue);
        public BlockingQueue(int count)
        {
            m_queue = new Queue<T>(count);
        }
        public int Count => m_queue.Count();
        public void Enqueue(T item)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(item);
            }

            // Released only after the lock is left, so a woken consumer finds the item already
            // queued.
            m_Semaphore.Release();
        }

        public T Dequeue()
        {
            m_Semaphore.WaitOne();
            lock (m_queue)
            {
                return m_queue.Dequeue();
            }
        }
    }

    public class Logger
    {
        public static void SetFileStoreLogPath(string logPath)
        {
            LogEntry.s_filePath = logPath;
        }

        public static void LogMessage(string message)
        {
            LogEntry.m_Queue.Enqueue(new LogEntry(message));
        }

        public static void LogException(Exception exp)
        {
            LogEntry.m_Queue.Enqueue(new LogEntry(exp.Message));
            LogEntry.m_Queue.Enqueue(new LogEntry(exp.StackTrace));
        }

        public static void LogToFile(string path, string message)
        {
            try
            {
                // Both are closed even when a write throws, so no handle stays open on the file.
                using (FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    // Seeking to the end makes OpenOrCreate append rather than overwrite the start
                    // of an existing file.
                    writer.BaseStream.Seek(0, SeekOrigin.End);
                    writer.WriteLine(DateTime.Now + " || " + message);
                    writer.Flush();
                    writer.Close();
                    stream.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
