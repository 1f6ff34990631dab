namespace Core.Proxy {
    
    /// <summary>
    /// 服务器返回的结果
    /// </summary>
    /// <typeparam name="T">数据类型</typeparam>
    public class Result<T> {
        
        /// <summary>
        /// 状态，成功时为 success
        /// </summary>
        public string Status { get; set; }
        
        public T Data { get; set; }
        
        public string Message { get; set; }
    }
}
