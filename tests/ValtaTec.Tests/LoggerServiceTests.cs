using System;
using System.IO;
using System.Linq;
using SelsaLor.Lifetime.Interfaces;
using SelsaLor.Lifetime.Services;
using Xunit;

namespace ValtaTec.Tests
{
    public class LoggerServiceTests
    {
        [Fact]
        public void WriteToLogLevel_AppendsALineWithTheLevelAndTheMessage()
        {
            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValtaTec", "ValtaTec.log");
            // The Guid makes the message unique, so Last() finds this run's line, not one left by
            // earlier runs.
            string message = "License file not found " + Guid.NewGuid();

            new LoggerService().WriteToLogLevel(message, LogLevelEnum.Error);

            string line = File.ReadAllLines(logFile).Last();
            Assert.Contains("Error", line);
            Assert.EndsWith(message, line);
        }
    }
}
