/*
 * Checks that logged lines reach the file in order, each stamped and with " || " before the text,
 * that LogToFile appends, and that BlockingQueue.Dequeue blocks until an item arrives. LogMessage
 * and LogException lines are written by a background thread, so the first test polls the file.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using LoggerdotNET;
using Xunit;

// The tests share the Logger's path, the live settings and the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoggerTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own log file.
    /// </summary>
    private readonly string m_logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");

    /// <summary>
    /// Waits for the log writer thread to write at least count lines.
    /// </summary>
    internal static string[] WaitForLines(string path, int count)
    {
        // Polls up to 100 times, 50 ms apart, so for about five seconds at most.
        for (int i = 0; i < 100; i++)
        {
            if (File.Exists(path))
            {
                var lines = File.ReadAllLines(path);
                if (lines.Length >= count)
                    return lines;
            }
            Thread.Sleep(50);
        }
        // On timeout it returns whatever is there, possibly too few lines, so the caller's asserts
        // fail instead of hanging.
        return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
    }

    [Fact]
    public void MessageThenExceptionReachTheLogFileInOrderAndStamped()
    {
        Logger.SetFileStoreLogPath(m_logPath);
        Logger.LogMessage("first");
        try
        {
            throw new InvalidOperationException("second");
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        var lines = WaitForLines(m_logPath, 3);
        Assert.Matches(@"^\d.* \|\| first$", lines[0]);
        Assert.Matches(@"^\d.* \|\| second$", lines[1]);
        Assert.Matches(@"^\d.* \|\| .*MessageThenExceptionReachTheLogFileInOrderAndStamped", lines[2]);
    }

    [Fact]
    public void LogToFileAppendsToWhatTheFileHolds()
    {
        Logger.LogToFile(m_logPath, "one");
        Logger.LogToFile(m_logPath, "two");

        // Reads without waiting, so the test expects LogToFile to have written before it returns.
        var lines = File.ReadAllLines(m_logPath);
        Assert.Equal(2, lines.Length);
        Assert.EndsWith("|| one", lines[0]);
        Assert.EndsWith("|| two", lines[1]);
    }

    [Fact]
    public async Task DequeueWaitsUntilAnItemIsEnqueued()
    {
        var queue = new BlockingQueue<string>(1);
        var taken = Task.Run(() => queue.Dequeue());

        // Gives the task time to block in Dequeue. Had Dequeue returned without an item, taken
        // would already be complete.
        await Task.Delay(200);
        Assert.False(taken.IsCompleted);
        queue.Enqueue("item");
        Assert.Equal("item", await taken);
    }
}
