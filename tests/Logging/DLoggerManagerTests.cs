/*
 * Routes DLoggerManager's five level methods into a log4net MemoryAppender, which the static
 * constructor configures once for the assembly's repository, and checks by logger name which
 * events were written. Each test first sets its logger's level, so only calls at or above that
 * level reach the appender. Any exception passed along is kept on the event. A null or empty name
 * writes to the logger named after DLoggerManager itself.
 */
using System;
using System.Linq;
using FenroRa.Framework.Logging;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

namespace ProofsAndAlgorithms.Tests.Logging
{
    public class DLoggerManagerTests
    {
        /// <summary>
        /// The appender is static and shared by both tests, so their events are told apart only by
        /// the distinct logger names each test uses.
        /// </summary>
        private static readonly MemoryAppender appender = new MemoryAppender();

        static DLoggerManagerTests()
        {
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(DLoggerManager).Assembly), appender);
        }

        private static LoggingEvent[] Written(string loggerName)
        {
            return appender.GetEvents().Where(e => e.LoggerName == loggerName).ToArray();
        }

        private static void SetLevel(string loggerName, Level level)
        {
            ((Logger)LogManager.GetLogger(typeof(DLoggerManager).Assembly, loggerName).Logger).Level = level;
        }

        [Fact]
        public void NamedLoggerWritesOnlyLevelsThatAreOn()
        {
            var manager = DLoggerManager.CreateInstance();
            Assert.Same(manager, DLoggerManager.CreateInstance());
            const string name = "DLoggerManagerTests.Named";
            SetLevel(name, Level.Warn);
            var error = new InvalidOperationException("boom");

            manager.Debug(name, "debug", null);
            // Info carries an exception but falls below Warn, so it is dropped along with Debug.
            manager.Info(name, "info", error);
            manager.Warn(name, "warn", null);
            manager.Error(name, "error", error);
            manager.Fatal(name, "fatal", null);

            var written = Written(name);
            Assert.Equal(new[] { "warn", "error", "fatal" }, written.Select(e => e.RenderedMessage));
            Assert.Equal(new[] { Level.Warn, Level.Error, Level.Fatal }, written.Select(e => e.Level));
            Assert.Null(written[0].ExceptionObject);
            Assert.Same(error, written[1].ExceptionObject);
        }

        [Fact]
        public void NullOrEmptyNameWritesToItsOwnLogger()
        {
            var manager = DLoggerManager.CreateInstance();
            string own = typeof(DLoggerManager).FullName;
            SetLevel(own, Level.Info);
            var error = new InvalidOperationException("boom");

            manager.Debug(null, "own debug", null);
            manager.Info(null, "own info", null);
            manager.Warn("", "own warn", error);

            var written = Written(own);
            Assert.Equal(new[] { "own info", "own warn" }, written.Select(e => e.RenderedMessage));
            Assert.Same(error, written[1].ExceptionObject);
        }
    }
}
