using System;
using System.IO;
using System.Threading.Tasks;

namespace CommonProject.Src
{
    /// <summary>
    /// The program's logger: appends time-stamped lines to a log file off the calling thread.
    /// </summary>
    public class AsyncLog : ILogger
    {
        private readonly string _logFilePath;
        private readonly object _writeLock = new object();

        /// <summary>
        /// Gets or sets whether debug messages are written; it applies to every logger at once.
        /// </summary>
        public static bool IsDebugEnabled { get; set; }

        /// <summary>
        /// Initializes a new instance of the AsyncLog class.
        /// </summary>
        /// <param name="logFilePath">The file the messages are appended to.</param>
        public AsyncLog(string logFilePath)
        {
            _logFilePath = logFilePath;
        }

        /// <summary>
        /// Appends the message to the log file while debug logging is enabled.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public Task SendDebugLogAsync(string message)
        {
            if (!IsDebugEnabled)
            {
                return Task.CompletedTask;
            }

            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} DEBUG {message}{Environment.NewLine}";
            // Calls that are not awaited may overlap, so writes to the file take turns.
            return Task.Run(() =>
            {
                lock (_writeLock)
                {
                    File.AppendAllText(_logFilePath, line);
                }
            });
        }
    }
}
