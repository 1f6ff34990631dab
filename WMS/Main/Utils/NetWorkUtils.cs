/*
 * Checks whether a server can be reached, in one of two ways. One overload sends an HTTP GET to a
 * URL and counts any exception, including a non-success status, as unreachable. The other opens a
 * TCP connection to an IP and port. Both return false instead of throwing, and both block the
 * caller until the attempt completes or fails.
 */
namespace Main.Utils {
    using System.Net;
    using System.Net.Sockets;
    
    
    /// <summary>
    /// NetWorkUtils
    /// </summary>
    public class NetWorkUtils {
        
        /// <summary>
        /// IsConnected
        /// </summary>
        /// <param name="url">Url</param>
        /// <returns>返回</returns>
        public static bool IsConnected(string url) {
            HttpWebResponse res = null;
            bool result = true;
            try {
                HttpWebRequest req = ((HttpWebRequest)(WebRequest.Create(url)));
                // GetResponse throws for error statuses such as 404, so result stays true only for
                // a successful response; the finally block closes it.
                res = ((HttpWebResponse)(req.GetResponse()));
            }
            catch {
                result = false;
            }
            finally  {
                if ((res != null)) {
                    res.Close();
                }
            }
            return result;
        }
        
        /// <summary>
        /// IsConnected
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="port">端口</param>
        /// <returns>返回</returns>
        public static bool IsConnected(string ip, int port) {
            try {
                // The constructor connects synchronously and throws on failure, which the catch
                // turns into false.
                using (TcpClient connection = new TcpClient(ip, port)) {
                    if (connection.Connected) {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
            }
            catch {
                return false;
            }
        }
    }
}
