using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CommonProject.Src
{
    /// <summary>
    /// The settings that the Options dialog edits, kept in a file of Name=Value lines.
    /// </summary>
    public class OperatingSettings
    {
        private readonly string _settingsFilePath;

        /// <summary>
        /// Gets or sets whether demo mode is on.
        /// </summary>
        public bool DemoMode { get; set; }

        /// <summary>
        /// Gets or sets whether debug logs are written.
        /// </summary>
        public bool DebugLogs { get; set; }

        /// <summary>
        /// Initializes a new instance of the OperatingSettings class.
        /// </summary>
        /// <param name="settingsFilePath">The file the settings are saved to and loaded from.</param>
        public OperatingSettings(string settingsFilePath)
        {
            _settingsFilePath = settingsFilePath;
        }

        /// <summary>
        /// Writes the settings to the settings file.
        /// </summary>
        public Task SaveAsync()
        {
            string text = $"{nameof(DemoMode)}={DemoMode}\n{nameof(DebugLogs)}={DebugLogs}\n";
            return Task.Run(() => File.WriteAllText(_settingsFilePath, text));
        }

        /// <summary>
        /// Reads the settings from the settings file; without a file they stay as they are.
        /// </summary>
        public Task LoadAsync()
        {
            return Task.Run(() =>
            {
                if (!File.Exists(_settingsFilePath))
                {
                    return;
                }

                string[] lines = File.ReadAllLines(_settingsFilePath);
                DemoMode = lines.Contains($"{nameof(DemoMode)}={true}");
                DebugLogs = lines.Contains($"{nameof(DebugLogs)}={true}");
            });
        }
    }
}
