/*
 * Writes messages at one of five log4net levels (Debug, Error, Fatal, Info, Warn) through a single
 * shared instance handed out by CreateInstance. Each level method takes a logger name: a non-empty
 * name selects the log4net logger of that name, which may be one of the three public name
 * constants, while null or "" falls back to a logger named after this class. Every method first
 * checks that its level is enabled on the chosen logger, then passes the message alone or together
 * with the exception. Configuration, and so which levels are enabled, is left to log4net.
 */
using System;
using System.Reflection;
using log4net;

namespace FenroRa.Framework.Logging
{
    /// <summary>
    /// 日志管理器
    /// </summary>
    public class DLoggerManager
    {
        /// <summary>
        /// 框架核心
        /// </summary>
        public const string MFramework = "MFramework";

        /// <summary>
        /// .NET WCF服务
        /// </summary>
        public const string WCFHost = "WCFHost";

        /// <summary>
        /// .NET Web请求
        /// </summary>
        public const string WebSiteHost = "WebSiteHost";

        /// <summary>
        /// 创建锁
        /// </summary>
        private static object sync = new object();

        /// <summary>
        /// 单例
        /// </summary>
        private static DLoggerManager singleton = null;

        /// <summary>
        /// 系统日志器
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 构造函数
        /// </summary>
        DLoggerManager()
        {
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <returns>DLoggerManager</returns>
        public static DLoggerManager CreateInstance()
        {
            // The first check is made without the lock, so once the instance exists, later calls
            // return it without ever waiting on sync.
            if (singleton == null)
            {
                // Only one thread at a time may enter this block, so two threads that both saw
                // null cannot each build their own instance.
                lock (sync)
                {
                    // The second check is needed because another thread may have created the
                    // instance while this one waited for the lock; without it a second instance
                    // would replace the first.
                    if (singleton == null)
                    {
                        singleton = new DLoggerManager();
                    }
                }
            }

            // After the first successful call, every call returns that same object.
            return singleton;
        }

        /// <summary>
        /// 输出 Debug 日志
        /// </summary>
        /// <param name="loggerName">日志器名称</param>
        /// <param name="obj">日志对象</param>
        /// <param name="ex">日志异常</param>
        public void Debug(string loggerName, object obj, Exception ex)
        {
            // The name chooses the logger: for example Debug("WCFHost", msg, null) writes through
            // the logger named "WCFHost", while Debug(null, msg, null) or Debug("", msg, null)
            // goes to the else branch and uses the class's own logger.
            if (!string.IsNullOrEmpty(loggerName))
            {
                // The named logger is looked up again on every call rather than kept in a field.
                ILog ilog = LogManager.GetLogger(loggerName);
                // When the level is disabled on this logger, nothing is written and the call
                // simply returns.
                if (ilog != null && ilog.IsDebugEnabled == true)
                {
                    // The overload depends on ex: with null only obj is passed, otherwise the
                    // exception is handed to log4net together with obj.
                    if (ex == null)
                    {
                        ilog.Debug(obj);
                    }
                    else
                    {
                        ilog.Debug(obj, ex);
                    }
                }
            }
            else
            {
                // The fallback logger is the static field created from this class's type, so
                // unnamed messages come out under that type's logger.
                if (log.IsDebugEnabled == true)
                {
                    if (ex == null)
                    {
                        log.Debug(obj);
                    }
                    else
                    {
                        log.Debug(obj, ex);
                    }
                }
            }
        }

        /// <summary>
        /// 输出 Error 日志
        /// </summary>
        /// <param name="loggerName">日志器名称</param>
        /// <param name="obj">日志对象</param>
        /// <param name="ex">日志异常</param>
        public void Error(string loggerName, object obj, Exception ex)
        {
            // Error follows the same named-or-fallback rule as Debug, but gates on IsErrorEnabled
            // instead.
            if (!string.IsNullOrEmpty(loggerName))
            {
                ILog ilog = LogManager.GetLogger(loggerName);
                if (ilog != null && ilog.IsErrorEnabled == true)
                {
                    if (ex == null)
                    {
                        ilog.Error(obj);
                    }
                    else
                    {
                        ilog.Error(obj, ex);
                    }
                }
            }
            else
            {
                // An empty name sends errors to the class's own logger.
                if (log.IsErrorEnabled == true)
                {
                    if (ex == null)
                    {
                        log.Error(obj);
                    }
                    else
                    {
                        log.Error(obj, ex);
                    }
                }
            }
        }

        /// <summary>
        /// 输出 Fatal 日志
        /// </summary>
        /// <param name="loggerName">日志器名称</param>
        /// <param name="obj">日志对象</param>
        /// <param name="ex">日志异常</param>
        public void Fatal(string loggerName, object obj, Exception ex)
        {
            // Fatal follows the same pattern, gated on IsFatalEnabled for whichever logger the
            // name selects.
            if (!string.IsNullOrEmpty(loggerName))
            {
                ILog ilog = LogManager.GetLogger(loggerName);
                if (ilog != null && ilog.IsFatalEnabled == true)
                {
                    if (ex == null)
                    {
                        ilog.Fatal(obj);
                    }
                    else
                    {
                        ilog.Fatal(obj, ex);
                    }
                }
            }
            else
            {
                // The fallback branch for Fatal uses the same static logger as the other levels.
                if (log.IsFatalEnabled == true)
                {
                    if (ex == null)
                    {
                        log.Fatal(obj);
                    }
                    else
                    {
                        log.Fatal(obj, ex);
                    }
                }
            }
        }

        /// <summary>
        /// 输出 Info 日志
        /// </summary>
        /// <param name="loggerName">日志器名称</param>
        /// <param name="obj">日志对象</param>
        /// <param name="ex">日志异常</param>
        public void Info(string loggerName, object obj, Exception ex)
        {
            // Info follows the same pattern, gated on IsInfoEnabled.
            if (!string.IsNullOrEmpty(loggerName))
            {
                ILog ilog = LogManager.GetLogger(loggerName);
                if (ilog != null && ilog.IsInfoEnabled == true)
                {
                    if (ex == null)
                    {
                        ilog.Info(obj);
                    }
                    else
                    {
                        ilog.Info(obj, ex);
                    }
                }
            }
            else
            {
                // With no logger name, Info messages go through the class's own logger when Info
                // is enabled there.
                if (log.IsInfoEnabled == true)
                {
                    if (ex == null)
                    {
                        log.Info(obj);
                    }
                    else
                    {
                        log.Info(obj, ex);
                    }
                }
            }
        }

        /// <summary>
        /// 输出 Warn 日志
        /// </summary>
        /// <remarks>
        /// 如果日志器名称为空, 则使用系统内置的日志器输出日志
        /// </remarks>
        /// <param name="loggerName">日志器名称</param>
        /// <param name="obj">日志对象</param>
        /// <param name="ex">日志异常</param>
        public void Warn(string loggerName, object obj, Exception ex)
        {
            // Warn follows the same pattern; as its remarks say, a null or empty name switches to
            // the built-in logger.
            if (!string.IsNullOrEmpty(loggerName))
            {
                ILog ilog = LogManager.GetLogger(loggerName);
                if (ilog != null && ilog.IsWarnEnabled == true)
                {
                    if (ex == null)
                    {
                        ilog.Warn(obj);
                    }
                    else
                    {
                        ilog.Warn(obj, ex);
                    }
                }
            }
            else
            {
                // In the fallback branch, only IsWarnEnabled on the static logger decides whether
                // anything is written.
                if (log.IsWarnEnabled == true)
                {
                    // As in every other level, a non-null ex selects the two-argument overload so
                    // the exception is recorded with the message.
                    if (ex == null)
                    {
                        log.Warn(obj);
                    }
                    else
                    {
                        log.Warn(obj, ex);
                    }
                }
            }
        }
    }
}
