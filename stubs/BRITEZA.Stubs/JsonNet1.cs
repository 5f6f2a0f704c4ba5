// Stand-in for the Json.NET 1.x names (JavaScriptConvert, JavaScriptObject, JavaScriptArray) that
// MySpaceView reads the profile service's answers with: it hands on to Newtonsoft.Json 13.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Newtonsoft.Json
{
    /// <summary>A JSON object: its members by name.</summary>
    public class JavaScriptObject : Dictionary<string, object>
    {
    }

    /// <summary>A JSON array: its elements in order.</summary>
    public class JavaScriptArray : List<object>
    {
    }

    public static class JavaScriptConvert
    {
        /// <summary>
        /// Reads JSON text into JavaScriptObject, JavaScriptArray and plain values: integers as
        /// long, other numbers as double, strings, booleans and null.
        /// </summary>
        public static object DeserializeObject(string value)
        {
            return ToObject(JToken.Parse(value));
        }

        static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var jso = new JavaScriptObject();
                    foreach (JProperty property in ((JObject)token).Properties())
                        jso[property.Name] = ToObject(property.Value);
                    return jso;
                case JTokenType.Array:
                    var array = new JavaScriptArray();
                    foreach (JToken element in token)
                        array.Add(ToObject(element));
                    return array;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
