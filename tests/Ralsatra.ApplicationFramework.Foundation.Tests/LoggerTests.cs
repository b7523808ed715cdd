using System;
using System.IO;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Xunit;

namespace Ralsatra.ApplicationFramework.Foundation.Tests
{
    /// <summary>
    /// The logger adapter with its default sinks, writing into a temporary folder.
    /// </summary>
    public class LoggerTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "ralsatra-log-" + Guid.NewGuid().ToString("N"));

        public LoggerTests()
        {
            Settings.GlobalApplicationSettings = new ApplicationSettings { LogDirectoryPath = this.directory, LogFileNamePrefix = "Test" };
        }

        public void Dispose()
        {
            Directory.Delete(this.directory, true);
        }

        [Fact]
        public void EntriesGoToTheFilesOfTheirLevelAndCategory()
        {
            using (var logger = new EnterpriseLibraryLoggerAdapter())
            {
                logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Service, new FixedValueRalsatraMessage("service started"));
                logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Service, new FixedValueRalsatraMessage("too detailed"));
                logger.Log(RalsatraLogCategory.Persistence, new InvalidOperationException("database gone"));
                logger.Log(RalsatraLogLevel.Warning, RalsatraLogCategory.HardwareCommunication, new FixedValueRalsatraMessage("cycler slow"));
                logger.Shutdown();
            }

            var main = File.ReadAllLines(Path.Combine(this.directory, "Test-Main.log"));
            var error = File.ReadAllText(Path.Combine(this.directory, "Test-Error.log"));
            var hardware = File.ReadAllLines(Path.Combine(this.directory, "Test-Hardware.log"));

            var started = Assert.Single(main, line => line.Contains("service started"));
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d,[+-]\d\d:\d\d:Service +Information +service started$", started);
            Assert.Equal(LoglineMatch.Match, LogFileFormatter.DoesLoglineMatch(started, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1)));
            Assert.DoesNotContain(main, line => line.Contains("too detailed"));
            Assert.Contains(main, line => line.Contains(":Persistence ") && line.Contains(" Error "));
            Assert.Contains(main, line => line.Contains("database gone"));
            Assert.Contains("database gone", error);
            Assert.DoesNotContain("service started", error);
            Assert.Single(hardware, line => line.Contains("HardwareCommunication") && line.Contains("Warning") && line.Contains("cycler slow"));
        }
    }
}
