/*
 * Creates one T in the static constructor and hands it out through Instance.
 */
using System;
using log4net;

namespace Interactive.Utility
{
    /// <summary>
    /// 单利
    /// </summary>
    public static class Singleton<T> where T : class, new()
    {
        private static readonly T instance;
        static readonly ILog log;
        static Singleton()
        {
            log = LogManager.GetLogger(typeof (Singleton<T>));
            try
            {
                instance = new T();
            }
            catch(Exception ex)
            {
                // The exception is logged and swallowed; the static constructor doesn't run again,
                // so Instance stays null for the life of the AppDomain.
                log.Error(ex);
            }
        }

        /// <summary>
        /// 得到唯一实例
        /// </summary>
        public static T Instance
        {
            get { return instance; }
        }
    }
}
