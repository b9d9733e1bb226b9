/*
 * Tags a nested entity with its Type, which is fixed by the constructor. Prefix and
 * ConditionalProperty are optional named settings that stay null unless they are assigned where
 * the attribute is applied.
 */
using System;

namespace FenroRa.Framework.EntityAttribute
{
    /// <summary>
    /// 嵌套实体对象属性标签(用于Ado.Net查询)
    /// </summary>
    public class ReferencedEntityAttribute : System.Attribute
    {
        #region 私有属性
        private Type _type;
        private string _prefix;
        private string _conditionalProperty;
        #endregion

        #region 构造函数
        /// <summary>
        /// Type has no setter, so it can only be supplied here as the positional argument. It is
        /// stored without any check.
        /// </summary>
        public ReferencedEntityAttribute(Type type)
        {
            _type = type;
        }
        #endregion

        #region 公共
        public Type Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Settable as a named argument in the attribute usage.
        /// </summary>
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public string ConditionalProperty
        {
            get { return _conditionalProperty; }
            set { _conditionalProperty = value; }
        }
        #endregion
    }
}
