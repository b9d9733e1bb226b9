using System;
using System.Collections.Generic;
using System.Threading;

namespace BelnoRio.Diagnose
{
    /// <summary>
    /// 后台线程工作者: one background thread, named after the type, calls RelaxAfterExecution again
    /// and again between Start and Stop. A Diagnostor can watch it: an exception thrown by a pass
    /// does not end the thread, and the next Diagnose reports it.
    /// </summary>
    public abstract class ThreadDiagnosable : IDiagnosable
    {
        private readonly TimeSpan relaxTime;
        private readonly TimeSpan dozeTime;
        private readonly Thread routine;
        private volatile bool enable;
        private Exception lastError;

        /// <summary>
        /// 构造方法, no pause between passes.
        /// </summary>
        protected ThreadDiagnosable()
            : this(TimeSpan.Zero, TimeSpan.Zero)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="relaxTime">a pass that returns true (nothing left to do) is followed by this pause</param>
        /// <param name="dozeTime">a pass that returns false is followed by this pause</param>
        protected ThreadDiagnosable(TimeSpan relaxTime, TimeSpan dozeTime)
        {
            this.relaxTime = relaxTime;
            this.dozeTime = dozeTime;
            routine = new Thread(Run);
            routine.Name = GetType().Name;
            routine.IsBackground = true;
        }

        /// <summary>
        /// 监视此对象的诊断器
        /// </summary>
        public Diagnostor NoticeBy { get; set; }

        /// <summary>
        /// 执行一次工作
        /// </summary>
        /// <returns>true when nothing is left to do, so the thread pauses for relaxTime; false
        /// pauses for dozeTime</returns>
        protected abstract bool RelaxAfterExecution();

        /// <summary>
        /// 启动工作线程
        /// </summary>
        public void Start()
        {
            enable = true;
            routine.Start();
        }

        /// <summary>
        /// 停止工作线程, as Diagnostor.Stop does.
        /// </summary>
        public void Stop()
        {
            enable = false;
            Thread.Sleep(100);
            routine.Abort();
        }

        /// <summary>
        /// 自诊: adds the exception of the last failed pass, if any, to report.
        /// </summary>
        public void Diagnose(List<Exception> report)
        {
            Exception error = Interlocked.Exchange(ref lastError, null);
            if (error != null)
            {
                report.Add(error);
            }
        }

        private void Run()
        {
            while (enable)
            {
                TimeSpan pause;
                try
                {
                    pause = RelaxAfterExecution() ? relaxTime : dozeTime;
                }
                catch (Exception e)
                {
                    lastError = e;
                    pause = dozeTime;
                }
                if (pause > TimeSpan.Zero)
                {
                    Thread.Sleep(pause);
                }
            }
        }
    }
}
