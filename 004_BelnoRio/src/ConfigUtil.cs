/*
 * Reads string and integer settings from one name/value section of the application config file,
 * named "Interactive.Utility" unless another key is given. The constructor loads the section once
 * into _config and sets _isLegal; every getter then runs through CheckLegal, looks the key up in
 * that collection, and treats a null or empty value as missing. A missing value either returns the
 * caller's default (empty string or 0 when none is given) or throws when isThrowExpection is true.
 * An instance built over a missing section still constructs, but every getter on it throws.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using log4net;
using BelnoRio.Extension;

namespace BelnoRio
{
    /// <summary>
    /// 工具配置文件,自动处理指定的config文件节点
    /// </summary>
    public sealed class ConfigUtil
    {
        /// <summary>
        /// Holds the section as a NameValueCollection; null when the section is absent or is not of
        /// that type, which is why getters must pass CheckLegal before touching it.
        /// </summary>
        private readonly NameValueCollection _config;
        private readonly ILog _myLog = LogManager.GetLogger(typeof(ConfigUtil));
        /// <summary>
        /// Cleared only by the constructor, so a failed section lookup is fixed for the instance's
        /// lifetime.
        /// </summary>
        private readonly bool _isLegal = true;

        #region structor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="configKey">在config文件中的节点key</param>
        public ConfigUtil(string configKey)
        {
            // The as-cast yields null both for a missing section and for a section handler that
            // returns some other type; both cases are logged and mark the instance unusable.
            _config = ConfigurationManager.GetSection(configKey) as NameValueCollection;
            if (_config == null)
            {
                _myLog.Error("获取Interactive.Utility配置项时出错!configKey:" + configKey);
                _isLegal = false;
            }
        }

        /// <summary>
        /// 配置文件: "Interactive.Utility"
        /// <AppSettings>
        /// <add key="uploadSize" value="150150" />
        /// </AppSettings>
        /// </summary>
        public ConfigUtil()
            : this("Interactive.Utility")
        {
        }

        #endregion structor
        #region methods

        /// <summary>
        /// 根据key取得string类型的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string this[string key]
        {
            // Uses the empty-string default without throwing, so a missing key reads as "".
            get { return GetStringValue(key); }
        }

        /// <summary>
        /// 得到特定值的配置,如果为null或空,就返回defaultValue
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetStringValue(string key, string defaultValue)
        {
            return GetStringValue(key, defaultValue, false);
        }

        /// <summary>
        /// 得到特定值的配置,如果为null或空,就返回""或抛异常
        /// </summary>
        /// <param name="key"></param>
        public string GetStringValue(string key, bool isThrowExpection)
        {
            return GetStringValue(key, "", isThrowExpection);
        }

        /// <summary>
        /// 得到特定值的配置,如果为null或空,就返回""
        /// </summary>
        public string GetStringValue(string key)
        {
            return GetStringValue(key, "", false);
        }

        public string GetStringValue(string key, string defaultValue, bool isThrowExpection)
        {
            CheckLegal(key);
            // When a key appears several times, NameValueCollection.Get returns the values joined
            // with commas.
            string ret = _config.Get(key);
            if (String.IsNullOrEmpty(ret))
            {
                // Throwing takes precedence over defaultValue: with isThrowExpection true the
                // default is never returned.
                if (isThrowExpection) throw new Exception("不能从key:" + key + "得到值");
                return defaultValue;
            }
            return ret;
        }

        /// <summary>
        /// 得到特定值的配置,为null或空,返回defaultValue
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int GetIntValue(string key, int defaultValue)
        {
            return GetIntValue(key, defaultValue, false);
        }

        /// <summary>
        ///得到特定值的配置,为null或空抛异常,
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isThrowExpection">如果没有让true,则这个方法永不返回0</param>
        /// <returns></returns>
        public int GetIntValue(string key, bool isThrowExpection)
        {
            return GetIntValue(key, 0, isThrowExpection);
        }

        /// <summary>
        /// 得到特定值的配置,如果为null或空,返回0
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int GetIntValue(string key)
        {
            return GetIntValue(key, 0, false);
        }
        /// <summary>
        /// 得到特定值的配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <param name="isThrowExpection">如果是null或为"",是否抛出异常,否则返回defaultValue</param>
        /// <returns></returns>
        public int GetIntValue(string key, int defaultValue, bool isThrowExpection)
        {
            CheckLegal(key);
            string ret = _config.Get(key);
            if (String.IsNullOrEmpty(ret))
            {
                if (isThrowExpection) throw new Exception("不能从key:" + key + "得到值");
                return defaultValue;
            }
            // Conversion is delegated to the AsInt extension, and the same defaultValue is passed
            // on, so the caller's default is used both for a missing value and for whatever AsInt
            // falls back on.
            return ret.AsInt(defaultValue);
        }
        
        private void CheckLegal(string key)
        {
            // Checks the section first, so an unusable instance throws even for a valid key, then
            // rejects a null or empty key with ArgumentException.
            if (!_isLegal) throw new Exception("pm3的配置项为空,请检查配置文件!");
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("key为null或空!");
        }
        #endregion methods
    }
}
