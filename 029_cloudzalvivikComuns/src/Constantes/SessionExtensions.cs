/*
 * Stores any object in an ASP.NET Core session as a JSON string using Newtonsoft.Json, and reads
 * it back by deserializing the string saved under the same key.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.Constantes
{
    public static class SessionExtensions
    {
        public static void SetObjectAsJson(this ISession session, string key, object value)
        {
            session.SetString(key, JsonConvert.SerializeObject(value));
        }
        public static T GetObjectFromJson<T>(this ISession session, string key)
        {
            var value = session.GetString(key);

            // A key that is absent yields default(T), so null for reference types and zero or
            // false for value types, instead of an exception.
            return value == null ? default : JsonConvert.DeserializeObject<T>(value);
        }
    }
}
