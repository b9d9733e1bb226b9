using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;

namespace BelnoRio.Diagnose
{
    /// <summary>
    /// 负责对令牌进行诊断
    /// </summary>
    public class Diagnostor
    {
        private static Diagnostor defaultInstance;
        private static readonly object defaultLock = new object();

        protected List<IDiagnosable> clients;
        private TimeSpan dozeTime;
        protected bool enable;

        protected List<Exception> reports;
        protected Thread routine;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dozeTime">休息的时间</param>
        public Diagnostor(TimeSpan dozeTime)
        {
            // Duration turns a negative interval positive. The setter ignores zero, so a zero
            // interval leaves the field at TimeSpan.Zero.
            DozeTime = dozeTime.Duration();
            clients = new List<IDiagnosable>();
            reports = new List<Exception>();
            routine = new Thread(Patrol);
            routine.Name = GetType().Name;
            // As a background thread it does not keep the process alive.
            routine.IsBackground = true;
        }

        /// <summary>
        /// 休息时间
        /// </summary>
        public TimeSpan DozeTime
        {
            get { return dozeTime; }
            set 
            {
                if(value>TimeSpan.Zero)dozeTime = value;
            }
        }
        /// <summary>
        /// 默认的【实例】
        /// </summary>
        public static Diagnostor DefaultInstance 
        { get{
          // Under the lock, so two first readers cannot each create and start an instance.
          lock (defaultLock)
          {
            if (defaultInstance == null)
            {
                int dozeSeconds;
                // A missing or non-numeric setting falls back to 60 seconds.
                if (!int.TryParse(ConfigurationManager.AppSettings["DiagnostorDozeSeconds"], out dozeSeconds)) dozeSeconds = 60;
                defaultInstance = new Diagnostor(TimeSpan.FromSeconds(dozeSeconds));
                // The default instance is already started, and a thread can start only once, so
                // calling Start on it again throws.
                defaultInstance.Start();
            }
            return defaultInstance;
          }
        } }

        /// <summary>
        /// 开始诊断
        /// </summary>
        public void Start()
        {
            enable = true;
            // The thread is created once in the constructor, so Start after Stop or a second Start
            // throws.
            routine.Start();
        }

        /// <summary>
        /// 停止诊断
        /// </summary>
        public void Stop()
        {
            enable = false;
            Thread.Sleep(100);
            // The loop checks enable only after each sleep, so Abort is what ends a thread still
            // sleeping out dozeTime.
            routine.Abort();
        }

        /// <summary>
        /// 添加客户端
        /// </summary>  
        /// <param name="client">客户端</param>
        public virtual bool AddClient(IDiagnosable client)
        {
            // A client can belong to only one diagnostor. NoticeBy marks the owner, and an owned
            // or already listed client gives false.
            lock (clients)
            {
                if (client.NoticeBy == null&&!clients.Contains(client))
                {
                    client.NoticeBy = this;
                    clients.Add(client);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 移除客户端
        /// </summary>  
        /// <param name="client">客户端</param>
        public void RemoveClient(IDiagnosable client)
        {
            // NoticeBy is cleared, so the removed client can be added to an instance again.
            lock (clients)
            {
                if (clients.Remove(client)) client.NoticeBy = null;
            }
        }


        private void Patrol()
        {
          while (enable)
          {
                // Any failure outside a single client is logged, and the loop goes on with the
                // next round.
                try
                {
                    // The sleep comes first, so the first check runs one interval after Start.
                    Thread.Sleep(dozeTime);
                    reports.TrimExcess();
                    // The list is reused every round, and clearing it means only this round's
                    // problems are logged.
                    reports.Clear();
                    // Walking from the end keeps lower indices valid if a client removes itself
                    // during Diagnose.
                    for (int i = clients.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            // Each client appends what it found to reports. An exception from one
                            // client is logged and the rest still run. A client removed meanwhile
                            // may leave i past the end.
                            lock (clients)
                            {
                                if (i < clients.Count) clients[i].Diagnose(reports);
                            }
                        }
                        catch (Exception clientError)
                        {
                            LogManager.GetLogger(GetType().ToString()).Warn("守护线程在遍历期间遇到异常中止", clientError);
                        }
                        // A 5 ms pause between clients spreads the work over the round.
                        Thread.Sleep(5);
                    }
                    if (reports.Count > 0)
                    {
                        var log = LogManager.GetLogger(GetType().ToString());
                        foreach (var report in reports)
                        {
                            log.Warn("守护线程发现异常线程", report);
                        }
                    }
                }
                catch(Exception roundError)
                {
                    LogManager.GetLogger(GetType().ToString()).Warn("守护线程运行期间出现异常", roundError);
                }
          }
        }
    }
}
