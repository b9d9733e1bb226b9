/*
 * Holds a column name and an ADO.NET DbType as attribute metadata. Both are set only through the
 * constructor and exposed read-only, so a mapping cannot change once the attribute is built.
 */
using System;
using System.Data;

namespace FenroRa.Framework.EntityAttribute
{
    /// <summary>
    /// 实体类对象使用的对应数据库中数据类型的属性(用于Ado.Net查询)
    /// </summary>
    public class DataMappingAttribute : System.Attribute
    {
        #region 私有属性声明
        private string _columnName;
        private DbType _dbType;
        #endregion

        #region 构造函数声明
        /// <summary>
        /// Neither argument is validated, so a null or empty column name is stored as given.
        /// </summary>
        public DataMappingAttribute(string columnName, DbType dbType)
        {
            _columnName = columnName;
            _dbType = dbType;
        }
        #endregion

        #region 公共属性声明
        public string ColumnName
        {
            get { return _columnName; }
        }

        public DbType DbType
        {
            get { return _dbType; }
        }
        #endregion
    }
}
