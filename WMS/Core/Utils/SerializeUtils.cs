/*
 * Keeps one settings object per type in a shared cache and saves it as indented JSON beside the
 * executable. Get loads or creates each instance once and afterwards returns that same object.
 * Callers change it in place and then call Save to write it out.
 */
namespace Core.Utils {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Newtonsoft.Json;
    
    /// <summary>
    /// 设置的读写：每个类型一个实例，保存为程序目录下的 类型名.json
    /// </summary>
    public static class SerializeUtils {
        
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        
        private static string PathOf(Type type) {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, type.Name + ".json");
        }
        
        /// <summary>
        /// 取得 T 的实例：先读缓存，再读文件，都没有时新建
        /// </summary>
        public static T Get<T>() where T : new() {
            // The lock makes check-load-store one step, so two threads asking for the same type
            // end up sharing a single instance.
            lock (instances) {
                if (!instances.TryGetValue(typeof(T), out object value)) {
                    string path = PathOf(typeof(T));
                    value = File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : default(T);
                    // A file that deserializes to null falls back to a new T. The result is cached
                    // either way, so the file is read at most once per type.
                    instances[typeof(T)] = value = value ?? new T();
                }
                return (T)value;
            }
        }
        
        /// <summary>
        /// 把 T 的实例写回文件
        /// </summary>
        public static void Save<T>() where T : new() {
            // Save goes through Get, so saving a type that was never fetched writes back the
            // file's current contents, or a new default.
            File.WriteAllText(PathOf(typeof(T)), JsonConvert.SerializeObject(Get<T>(), Formatting.Indented));
        }
    }
}
