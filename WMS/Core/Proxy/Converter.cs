namespace Core.Proxy {
    using System;
    
    /// <summary>
    /// Converter
    /// </summary>
    public static class Converter {
        
        /// <summary>
        /// 转换为 T；null 与 DBNull 返回 default(T)
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>返回</returns>
        public static T Convert<T>(object value) {
            if (value == null || value is DBNull) {
                return default(T);
            }
            if (value is T t) {
                return t;
            }
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}
