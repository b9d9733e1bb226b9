/*
 * Builds a LINQ to SQL context bound to the table for T, exposed as SourceTable. The parameterless
 * form reads the connection string named "default" from configuration and writes generated SQL to
 * the console; the other form takes the string directly and rejects null or empty.
 */
using System;
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace BelnoRio.Linq
{
    /// <summary>
    /// LinqToSql数据上下文框架
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public  class DataContext<T>:DataContext where T:class
    {
        Table<T> sourceTable;
        public DataContext()
            : base(ConfigurationManager.ConnectionStrings["default"].ConnectionString)
        {
            Log = Console.Out;
            SourceTable=this.GetTable<T>();
        }
        public DataContext(string connString) : base(connString)
        {
            if (string.IsNullOrEmpty(connString)) throw new ArgumentException("connString为空或Null,这是不允许的!", "connString");
            SourceTable = this.GetTable<T>();
        }
        public Table<T> SourceTable
        {
            get { return sourceTable; }
            private set { sourceTable = value; }
        }
    }
}
