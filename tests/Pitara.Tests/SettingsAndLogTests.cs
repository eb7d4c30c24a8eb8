/*
 * Round-trips OperatingSettings through a temporary file and checks that AsyncLog writes only
 * while its static debug switch is on, cleaning up the temp files in finally.
 */
using System.IO;
using System.Threading.Tasks;
using CommonProject.Src;
using Xunit;

namespace Pitara.Tests
{
    public class SettingsAndLogTests
    {
        [Fact]
        public async Task SavedSettingsLoadBackAndAMissingFileLoadsFalse()
        {
            string settingsFile = Path.GetTempFileName();
            try
            {
                await new OperatingSettings(settingsFile) { DemoMode = true, DebugLogs = false }.SaveAsync();
                var loaded = new OperatingSettings(settingsFile);
                await loaded.LoadAsync();
                Assert.True(loaded.DemoMode);
                Assert.False(loaded.DebugLogs);

                // A fresh instance starts with both flags false and LoadAsync leaves them
                // untouched when the file is gone, so both read false.
                File.Delete(settingsFile);
                var missing = new OperatingSettings(settingsFile);
                await missing.LoadAsync();
                Assert.False(missing.DemoMode);
                Assert.False(missing.DebugLogs);
            }
            finally
            {
                // File.Delete does not throw for a missing file, so deleting again after the
                // delete above is harmless.
                File.Delete(settingsFile);
            }
        }

        [Fact]
        public async Task DebugLogIsWrittenOnlyWhileEnabled()
        {
            string logFile = Path.GetTempFileName();
            var logger = new AsyncLog(logFile);
            try
            {
                AsyncLog.IsDebugEnabled = false;
                await logger.SendDebugLogAsync("while disabled");
                Assert.DoesNotContain("while disabled", File.ReadAllText(logFile));

                AsyncLog.IsDebugEnabled = true;
                await logger.SendDebugLogAsync("while enabled");
                Assert.Contains("while enabled", File.ReadAllText(logFile));
            }
            finally
            {
                // IsDebugEnabled is static and shared by every logger, so it is reset to keep
                // other tests from logging.
                AsyncLog.IsDebugEnabled = false;
                File.Delete(logFile);
            }
        }
    }
}
