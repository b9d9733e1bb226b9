/*
 * Extension methods that turn a LINQ query into a database command, run it on an open connection
 * and map the rows to a list of T.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using BelnoRio.Linq;

namespace BelnoRio.Extension
{
	public static class DataContextExt
	{
		/// <summary>
		/// 执行sql命令并返回一个结果集 (command.CommandText=command.Query())
		/// </summary>
		/// <typeparam name="T">返回结果类型</typeparam>
		/// <param name="dataContext">数据库上下文(执行命令的对象)</param> 
        /// <param name="query">要执行的查询</param>
		/// <returns>返回一个结果集 (自动关闭所使用的数据库连接释放资源)</returns>
        public static List<T> GetCosttomList<T>(this DataContext dataContext, IQueryable query)
        {
            // GetCommand builds the command from the query without running it.
            DbCommand command = dataContext.GetCommand(query);
            dataContext.OpenConnection();
            // CloseConnection closes the connection when the reader is disposed, including a
            // connection that was already open before this call.
            using (DbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // ToList reads every row before the using block disposes the reader, since
                // Translate reads from it lazily.
                return dataContext.Translate<T>(reader).ToList();
            }
		}

        /// <summary>
        /// 打开正在使用的数据库连接
        /// </summary>
        /// <param name="dataContext"></param>
        static void OpenConnection(this DataContext dataContext)
        {
            // Only a closed connection is opened, so another state leaves the connection as it is.
            if (dataContext.Connection.State==System.Data.ConnectionState.Closed)
            {
                dataContext.Connection.Open();
            }
        }

        /// <summary>
        /// 执行sql命令并返回一个结果集 (command.CommandText=command.Query())
        /// </summary>
        /// <typeparam name="T">返回结果类型</typeparam>
        /// <param name="dataContext">数据库上下文(执行命令的对象)</param> 
        /// <param name="query">要执行的查询</param>
        /// <returns>返回一个结果集 (自动关闭所使用的数据库连接释放资源)</returns>
        public static List<T> GetCosttomList<T, V>(this DataContext<V> dataContext, IQueryable query) where V : class
        {
            DbCommand command = dataContext.GetCommand(query);
            dataContext.OpenConnection();
            using (DbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
            {
                return dataContext.Translate<T>(reader).ToList();
            }
        }
    }
}
