/*
 * Thin wrapper that deserializes a JSON string into T through Newtonsoft's JsonConvert.
 */
using Newtonsoft.Json;

namespace LineSetting.Utils
{
    public static class ObjectToJson
    {
        /// <summary>
        /// JSON 转为对象
        /// </summary>
        public static T ToObject<T>(string json) => JsonConvert.DeserializeObject<T>(json);
    }
}
