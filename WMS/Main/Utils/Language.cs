namespace Main.Utils {
    using System;
    using System.Windows;
    
    
    /// <summary>
    /// Language
    /// </summary>
    public class Language {
        
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>返回</returns>
        public static string Get(string key) {
            return System.Convert.ToString(Application.Current.FindResource(key));
        }
        
        /// <summary>
        /// TryGet
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>返回</returns>
        public static string TryGet(string key) {
            try {
                return System.Convert.ToString(Application.Current.FindResource(key));
            }
            catch (ResourceReferenceKeyNotFoundException) {
                return key;
            }
        }
        
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="arg">参数</param>
        /// <returns>返回</returns>
        public static string Get(string key, string arg) {
            return string.Format(Get(key), TryGet(arg));
        }
        
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="arg1">参数1</param>
        /// <param name="arg2">参数2</param>
        /// <returns>返回</returns>
        public static string Get(string key, string arg1, string arg2) {
            return string.Format(Get(key), TryGet(arg1), TryGet(arg2));
        }
        
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="arg1">参数1</param>
        /// <param name="arg2">参数2</param>
        /// <param name="arg3">参数3</param>
        /// <returns>返回</returns>
        public static string Get(string key, string arg1, string arg2, string arg3) {
            return string.Format(Get(key), TryGet(arg1), TryGet(arg2), TryGet(arg3));
        }
        
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="args">参数</param>
        /// <returns>返回</returns>
        public string Get(string key, string[] args) {
            return string.Format(Get(key), args);
        }
    }
}
