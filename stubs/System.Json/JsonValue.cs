// Stand-in for System.Json (Mono): a JSON value tree with Mono's conversions, built on System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace System.Json
{
    public enum JsonType
    {
        String,
        Number,
        Object,
        Array,
        Boolean
    }

    public abstract class JsonValue : IEnumerable
    {
        public abstract JsonType JsonType { get; }

        public virtual int Count
        {
            get { throw new InvalidOperationException(); }
        }

        public virtual JsonValue this[int index]
        {
            get { throw new InvalidOperationException(); }
            set { throw new InvalidOperationException(); }
        }

        public virtual JsonValue this[string key]
        {
            get { throw new InvalidOperationException(); }
            set { throw new InvalidOperationException(); }
        }

        public virtual bool ContainsKey(string key)
        {
            throw new InvalidOperationException();
        }

        public static JsonValue Parse(string jsonString)
        {
            if (jsonString == null)
                throw new ArgumentNullException(nameof(jsonString));
            // Malformed text throws System.Text.Json's JsonException here, where Mono's parser
            // throws an ArgumentException.
            using (JsonDocument doc = JsonDocument.Parse(jsonString))
                return From(doc.RootElement);
        }

        public static JsonValue Load(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8))
                return Load(reader);
        }

        public static JsonValue Load(TextReader textReader)
        {
            return Parse(textReader.ReadToEnd());
        }

        static JsonValue From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var o = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                        o[p.Name] = From(p.Value);
                    return o;
                case JsonValueKind.Array:
                    var a = new JsonArray();
                    foreach (JsonElement item in e.EnumerateArray())
                        a.Add(From(item));
                    return a;
                case JsonValueKind.String:
                    return new JsonPrimitive(e.GetString());
                case JsonValueKind.Number:
                    decimal d;
                    // Every number that fits a decimal is stored as a decimal, so 5 gives a
                    // decimal 5 where Mono keeps small integers as int or long; the conversion
                    // operators still go through Convert, so reading an int from it works.
                    return e.TryGetDecimal(out d) ? new JsonPrimitive(d) : new JsonPrimitive(e.GetDouble());
                case JsonValueKind.True:
                    return new JsonPrimitive(true);
                case JsonValueKind.False:
                    return new JsonPrimitive(false);
                default:
                    return null;
            }
        }

        internal abstract void Write(Utf8JsonWriter w);

        internal static void Write(Utf8JsonWriter w, JsonValue v)
        {
            if (v == null)
                w.WriteNullValue();
            else
                v.Write(w);
        }

        public override string ToString()
        {
            using (var ms = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                    Write(w);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new InvalidOperationException();
        }

        static object Prim(JsonValue value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            return ((JsonPrimitive)value).Value;
        }

        public static implicit operator string(JsonValue value)
        {
            return value == null ? null : (string)((JsonPrimitive)value).Value;
        }

        public static implicit operator bool(JsonValue value)
        {
            return Convert.ToBoolean(Prim(value), CultureInfo.InvariantCulture);
        }

        public static implicit operator int(JsonValue value)
        {
            return Convert.ToInt32(Prim(value), CultureInfo.InvariantCulture);
        }

        public static implicit operator long(JsonValue value)
        {
            return Convert.ToInt64(Prim(value), CultureInfo.InvariantCulture);
        }

        public static implicit operator decimal(JsonValue value)
        {
            return Convert.ToDecimal(Prim(value), CultureInfo.InvariantCulture);
        }

        public static implicit operator double(JsonValue value)
        {
            return Convert.ToDouble(Prim(value), CultureInfo.InvariantCulture);
        }

        public static explicit operator bool?(JsonValue value)
        {
            return value == null ? (bool?)null : (bool)value;
        }

        public static explicit operator int?(JsonValue value)
        {
            return value == null ? (int?)null : (int)value;
        }

        public static explicit operator long?(JsonValue value)
        {
            return value == null ? (long?)null : (long)value;
        }

        public static explicit operator decimal?(JsonValue value)
        {
            return value == null ? (decimal?)null : (decimal)value;
        }

        public static explicit operator double?(JsonValue value)
        {
            return value == null ? (double?)null : (double)value;
        }
    }

    /// <summary>
    /// Mono also has JsonPrimitive constructors for int, long, char, float and other types, and
    /// implicit conversions from them to JsonValue; here only string, bool, decimal and double
    /// exist, and there are no Save methods.
    /// </summary>
    public class JsonPrimitive : JsonValue
    {
        internal JsonPrimitive(object value)
        {
            Value = value;
        }

        public JsonPrimitive(string value) : this((object)value) { }

        public JsonPrimitive(bool value) : this((object)value) { }

        public JsonPrimitive(decimal value) : this((object)value) { }

        public JsonPrimitive(double value) : this((object)value) { }

        public object Value { get; }

        public override JsonType JsonType
        {
            get { return Value is string ? JsonType.String : Value is bool ? JsonType.Boolean : JsonType.Number; }
        }

        internal override void Write(Utf8JsonWriter w)
        {
            if (Value is string s)
                w.WriteStringValue(s);
            else if (Value is bool b)
                w.WriteBooleanValue(b);
            else if (Value is decimal d)
                w.WriteNumberValue(d);
            else
                w.WriteNumberValue(Convert.ToDouble(Value, CultureInfo.InvariantCulture));
        }
    }

    public class JsonObject : JsonValue, IEnumerable<KeyValuePair<string, JsonValue>>
    {
        /// <summary>
        /// Keys enumerate and are written in this dictionary's order, not in the sorted key order
        /// of Mono's JsonObject.
        /// </summary>
        readonly Dictionary<string, JsonValue> map = new Dictionary<string, JsonValue>(StringComparer.Ordinal);

        public override JsonType JsonType
        {
            get { return JsonType.Object; }
        }

        public override int Count
        {
            get { return map.Count; }
        }

        public override JsonValue this[string key]
        {
            get { return map[key]; }
            set { map[key] = value; }
        }

        public override bool ContainsKey(string key)
        {
            return map.ContainsKey(key);
        }

        public void Add(string key, JsonValue value)
        {
            map.Add(key, value);
        }

        public IEnumerator<KeyValuePair<string, JsonValue>> GetEnumerator()
        {
            return map.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal override void Write(Utf8JsonWriter w)
        {
            w.WriteStartObject();
            foreach (KeyValuePair<string, JsonValue> p in map)
            {
                w.WritePropertyName(p.Key);
                Write(w, p.Value);
            }
            w.WriteEndObject();
        }
    }

    public class JsonArray : JsonValue, IEnumerable<JsonValue>
    {
        readonly List<JsonValue> list = new List<JsonValue>();

        public override JsonType JsonType
        {
            get { return JsonType.Array; }
        }

        public override int Count
        {
            get { return list.Count; }
        }

        public override JsonValue this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }
        }

        public void Add(JsonValue item)
        {
            list.Add(item);
        }

        public IEnumerator<JsonValue> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal override void Write(Utf8JsonWriter w)
        {
            w.WriteStartArray();
            foreach (JsonValue v in list)
                Write(w, v);
            w.WriteEndArray();
        }
    }
}
