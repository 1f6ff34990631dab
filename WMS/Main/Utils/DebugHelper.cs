namespace Main.Utils {
    /// <summary>
    /// DebugHelper
    /// </summary>
    public static class DebugHelper {
        
        /// <summary>
        /// IsDebug
        /// </summary>
        public static bool IsDebug {
            get {
                // Constant false, so every check on IsDebug takes the non-debug path.
                return false;
            }
        }
    }
}
