/*
 * Posts JSON over HTTP to paths under the configured server address and unwraps the replies. The
 * string Post builds the request and returns the raw body. The generic Post parses that body into
 * a Result<T>. Query sends SQL to the query path and throws when Status is not "success".
 * QueryDictionary keeps only the first row of that result. Every call blocks until the reply
 * arrives or the timeout passes.
 */
namespace Core.Proxy {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json;
    
    /// <summary>
    /// 向服务器（Constant.BaseUrl）发送请求
    /// </summary>
    public static class DataRequest {
        
        /// <summary>
        /// POST json 到 url，返回响应内容
        /// </summary>
        /// <param name="url">相对地址</param>
        /// <param name="json">请求内容</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <param name="withUser">是否带上当前用户的账号与密码（请求头 account、password）</param>
        /// <returns>返回</returns>
        public static string Post(string url, string json, int timeout, bool withUser) {
            // Trimming both sides joins base and path with exactly one slash. For example, a base
            // ending in "/" plus "/query" still gives a single "/" between them.
            var req = (HttpWebRequest)WebRequest.Create(Constant.BaseUrl.TrimEnd('/') + "/" + url.TrimStart('/'));
            req.Method = "POST";
            req.ContentType = "application/json; charset=utf-8";
            req.Timeout = timeout;
            if (withUser) {
                // A missing account or password is sent as an empty header rather than being left
                // off.
                req.Headers["account"] = Environmental.Account ?? "";
                req.Headers["password"] = Environmental.Password ?? "";
            }
            // A null json is sent as an empty body.
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            using (Stream stream = req.GetRequestStream()) {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse res = req.GetResponse())
            using (var reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8)) {
                return reader.ReadToEnd();
            }
        }
        
        /// <summary>
        /// POST json 到 url，返回 Result&lt;T&gt;
        /// </summary>
        public static Result<T> Post<T>(string url, string json, int timeout, bool withUser) {
            return JsonConvert.DeserializeObject<Result<T>>(Post(url, json, timeout, withUser));
        }
        
        /// <summary>
        /// 在服务器上执行查询；失败时抛出服务器的消息
        /// </summary>
        public static DataTable Query(string sql, bool withUser) {
            // The SQL travels as a JSON object with one "sql" field, with a 300000 ms
            // (five-minute) timeout.
            var result = Post<DataTable>("/query", JsonConvert.SerializeObject(new { sql }), 300000, withUser);
            if (result.Status != "success") {
                throw new Exception(result.Message);
            }
            return result.Data;
        }
        
        /// <summary>
        /// 查询的第一行（列名为键）；没有行时返回 null
        /// </summary>
        public static Dictionary<string, object> QueryDictionary(string sql, bool withUser) {
            DataTable table = Query(sql, withUser);
            // A null table or a table with no rows gives null rather than an empty dictionary, so
            // callers must check for null.
            if (table == null || table.Rows.Count == 0) {
                return null;
            }
            // Only row 0 is read, and any later rows are ignored. Column names become the keys.
            return table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => table.Rows[0][c]);
        }
    }
}
