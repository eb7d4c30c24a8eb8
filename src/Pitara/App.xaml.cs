using CommonProject.Src;
using System;
using System.IO;
using System.Windows;

namespace Pitara
{
    /// <summary>
    /// The application: loads and applies the settings, then shows the main window.
    /// </summary>
    public partial class App : Application
    {
        private async void Application_Startup(object sender, StartupEventArgs e)
        {
            string appDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pitara");
            Directory.CreateDirectory(appDataFolder);

            var operatingSettings = new OperatingSettings(Path.Combine(appDataFolder, "settings.txt"));
            await operatingSettings.LoadAsync();
            // Applied as the Options dialog applies them on OK
            AsyncLog.IsDebugEnabled = operatingSettings.DebugLogs;
            PrivacyOverlayConverter.GlobalDemoMode = operatingSettings.DemoMode;

            var logger = new AsyncLog(Path.Combine(appDataFolder, "debug.log"));
            new MainWindow(operatingSettings, logger).Show();
        }
    }
}
