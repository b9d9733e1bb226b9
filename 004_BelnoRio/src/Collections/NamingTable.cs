using System.Collections.Generic;
using System.Threading;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 该类一般用于运用命名注册机制访问相关对象的场合
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class NamingTable<T> where T : class
    {
        /// <summary>
        /// 共享变量字典
        /// </summary>
        private static readonly Dictionary<string, T> registerTable = new Dictionary<string, T>(10);

        /// <summary>
        /// 根据名字和对象并建立联系
        /// </summary>
        /// <param name="name">名字</param>
        /// <param name="obj">对象</param>
        /// <returns>重复则返回false, 否则返回true</returns>
        public static bool Register(string name, T obj)
        {
            // Each T has its own static table, so one name may be registered once per type.
            bool gotLock=false;
            try
            {
                Monitor.Enter(registerTable, ref gotLock);
                // Checked under the lock, so two threads cannot both add the name. A null name
                // throws here.
                if (registerTable.ContainsKey(name))
                {
                    return false;
                }
                // A null obj is accepted, and Get then cannot tell it from an unregistered name.
                registerTable.Add(name, obj);
                return true;
            }
            finally
            {
                if (gotLock) {
                    Monitor.Exit(registerTable);
                }
            }
        }

        /// <summary>
        /// 根据名称删除相关的对象
        /// </summary>
        /// <param name="name">名称</param>
        public static bool UnRegister(string name)
        {
            bool gotLock=false;
            try
            {
                Monitor.Enter(registerTable, ref gotLock);
                // Gives false when the name was not registered.
                return registerTable.Remove(name);
            }
            finally
            {
                if (gotLock) { 
                Monitor.Exit(registerTable); 
                }
            }
        }

        /// <summary>
        /// 根据名字获取一个对象
        /// </summary>
        /// <param name="name">名字</param>
        /// <returns></returns>
        public static T Get(string name)
        {
            T t;
            // An unknown name gives null.
            lock (registerTable)
            {
                if(registerTable.TryGetValue(name,out t))
                    return t;
            }
            return null;
        }
    }
}
