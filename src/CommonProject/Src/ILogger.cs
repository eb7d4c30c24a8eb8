using System.Threading.Tasks;

namespace CommonProject.Src
{
    /// <summary>
    /// Writes the program's log messages.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs a debug message; the returned task ends once the message is written.
        /// </summary>
        /// <param name="message">The message to log.</param>
        Task SendDebugLogAsync(string message);
    }
}
