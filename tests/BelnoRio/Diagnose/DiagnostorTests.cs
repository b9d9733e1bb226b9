/*
 * Tests Diagnostor, which watches ThreadDiagnosable workers. A worker can be added to only one
 * Diagnostor, which then becomes its NoticeBy. Once both are started, the failure thrown inside
 * the worker turns up in a log4net MemoryAppender under Diagnostor's logger. The shared default
 * instance takes its doze time from configuration.
 */
using System;
using System.Linq;
using BelnoRio.Diagnose;
using log4net;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Diagnose
{
    public class DiagnostorTests
    {
        /// <summary>
        /// A worker whose first pass fails.
        /// </summary>
        private sealed class FailingOnceWorker : ThreadDiagnosable
        {
            /// <summary>
            /// Kept as a field so the test can check by reference that the logged exception is this
            /// exact object.
            /// </summary>
            public readonly InvalidOperationException Failure = new InvalidOperationException("first pass");
            private bool failed;

            public FailingOnceWorker()
                : base(TimeSpan.FromMilliseconds(10), TimeSpan.FromMilliseconds(10))
            {
            }

            protected override bool RelaxAfterExecution()
            {
                // Throws on the first call only, and later calls return true without throwing.
                if (failed)
                {
                    return true;
                }
                failed = true;
                throw Failure;
            }
        }

        [Fact]
        public void PatrolAsksClientsAndLogsWhatTheyReport()
        {
            var memory = new MemoryAppender();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Diagnostor).Assembly), memory);
            var worker = new FailingOnceWorker();
            var diagnostor = new Diagnostor(TimeSpan.FromMilliseconds(50));
            Assert.True(diagnostor.AddClient(worker));
            Assert.False(diagnostor.AddClient(worker));
            // A second Diagnostor is refused because the worker already belongs to the first one.
            Assert.False(new Diagnostor(TimeSpan.FromSeconds(1)).AddClient(worker));
            Assert.Same(diagnostor, worker.NoticeBy);

            worker.Start();
            diagnostor.Start();
            try
            {
                Assert.True(System.Threading.SpinWait.SpinUntil(
                    () => memory.GetEvents().Any(e => e.LoggerName == typeof(Diagnostor).FullName && e.ExceptionObject == worker.Failure), 5000));
            }
            finally
            {
                // Stopping both in finally ends them even when the wait for the log event fails.
                diagnostor.Stop();
                worker.Stop();
            }
        }

        [Fact]
        public void DefaultInstanceReadsItsDozeTimeFromTheConfig()
        {
            Assert.Same(Diagnostor.DefaultInstance, Diagnostor.DefaultInstance);
            Assert.Equal(TimeSpan.FromSeconds(2), Diagnostor.DefaultInstance.DozeTime);
        }
    }
}
