using CommonProject.Src;
using System.Collections.Generic;
using System.Windows;

namespace Pitara
{
    /// <summary>
    /// Options dialog window for configuring application settings.
    /// </summary>
    public partial class OptionsWindow : Window
    {
        private OperatingSettings _operatingSettings;

        /// <summary>
        /// Gets whether any settings were changed.
        /// </summary>
        public bool OptionsChanged { get; private set; }

        /// <summary>
        /// Gets the changed settings for logging purposes.
        /// </summary>
        public List<string> ChangeDetails { get; private set; }

        /// <summary>
        /// Initializes a new instance of the OptionsWindow class.
        /// </summary>
        /// <param name="operatingSettings">The operating settings instance.</param>
        public OptionsWindow(OperatingSettings operatingSettings)
        {
            InitializeComponent();
            _operatingSettings = operatingSettings;
            
            DemoModeCheckBox.Visibility = Visibility.Visible;
            
            // Load current settings into UI
            DemoModeCheckBox.IsChecked = _operatingSettings.DemoMode;
            DebugLogsCheckBox.IsChecked = _operatingSettings.DebugLogs;
            
            // Stays false unless OK saves at least one real change; Cancel never sets it.
            OptionsChanged = false;
            ChangeDetails = new List<string>();
            
            // Subscribe to DebugLogs checkbox to show warning
            DebugLogsCheckBox.Checked += DebugLogsCheckBox_Checked;
        }

        private void DebugLogsCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Show critical warning when enabling DebugLogs
            if (!_operatingSettings.DebugLogs) // Only warn when changing from false to true
            {
                var result = MessageBox.Show(
                    "⚠️ Warning: Debug Logs\n\n" +
                    "Enabling debug logs will create much larger log files.\n\n" +
                    "Debug logs should only be enabled when troubleshooting issues.\n\n" +
                    "Are you sure you want to enable debug logs?",
                    "Confirm Debug Logs",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning,
                    MessageBoxResult.No); // Default to No for safety
                
                // Closing the prompt without a choice also leaves the box ticked; only an explicit
                // No reverts it.
                if (result == MessageBoxResult.No)
                {
                    // Unticking raises Unchecked rather than Checked, so this handler is not
                    // re-entered and the prompt does not repeat.
                    DebugLogsCheckBox.IsChecked = false;
                }
            }
        }

        private async void OkButton_Click(object sender, RoutedEventArgs e)
        {
            bool demoModeChanged = _operatingSettings.DemoMode != (DemoModeCheckBox.IsChecked ?? false);
            // Unchecked and null (indeterminate) check states both count as off, so a null box
            // never registers as a change from a false setting.
            bool debugLogsChanged = _operatingSettings.DebugLogs != (DebugLogsCheckBox.IsChecked ?? false);
            
            // Track what changed
            ChangeDetails.Clear();
            
            // Apply new settings
            if (demoModeChanged)
            {
                bool newDemoMode = DemoModeCheckBox.IsChecked ?? false;
                _operatingSettings.DemoMode = newDemoMode;
                PrivacyOverlayConverter.GlobalDemoMode = newDemoMode;
                ChangeDetails.Add($"Demo Mode: {(newDemoMode ? "ENABLED" : "DISABLED")}");
            }
            
            if (debugLogsChanged)
            {
                bool newDebugLogs = DebugLogsCheckBox.IsChecked ?? false;
                _operatingSettings.DebugLogs = newDebugLogs;
                // The global switch is set before the save completes, so logging changes even if
                // the save then fails.
                AsyncLog.IsDebugEnabled = newDebugLogs; // Apply immediately without restart
                ChangeDetails.Add($"Debug Logs: {(newDebugLogs ? "ENABLED" : "DISABLED")}");
            }
            
            // Save settings if anything changed
            if (demoModeChanged || debugLogsChanged)
            {
                // DialogResult and Close run only after this await, so a failing save leaves the
                // dialog open with the new values already applied in memory.
                await _operatingSettings.SaveAsync();
                OptionsChanged = true;
            }
            
            this.DialogResult = true;
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
