namespace Core {
    using System.Configuration;
    
    /// <summary>
    /// Constant
    /// </summary>
    public static class Constant {
        
        /// <summary>
        /// 服务器地址（App.config 的 server.url）
        /// </summary>
        public static string BaseUrl {
            get {
                return ConfigurationManager.AppSettings["server.url"];
            }
        }
    }
}
