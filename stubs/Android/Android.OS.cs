// Stand-in for Mono.Android's Android.OS namespace (Android does not run here).
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>A key/value bag, as Android hands to OnCreate and returns for restrictions.</summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool IsEmpty => values.Count == 0;

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
    }
}
