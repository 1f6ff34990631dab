namespace Core {
    
    /// <summary>
    /// 启动时运行的插件：插件导出此类型，App 启动时逐个调用 Run
    /// </summary>
    public abstract class Initialize {
        
        /// <summary>
        /// Run
        /// </summary>
        public abstract void Run();
    }
}
