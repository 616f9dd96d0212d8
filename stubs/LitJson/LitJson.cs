// Stand-in for LitJson: JsonData and JsonMapper as the game calls them, handing the work on to System.Text.Json. Written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LitJson
{
    // A JSON value: an object built with the string indexer, or a parsed document's node.
    public class JsonData
    {
        JsonNode node;

        public JsonData()
        {
        }

        JsonData(JsonNode node)
        {
            this.node = node;
        }

        internal static JsonData Wrap(JsonNode node)
        {
            return node == null ? null : new JsonData(node);
        }

        // A missing key throws KeyNotFoundException, as LitJson does; a JSON null reads as null.
        public JsonData this[string prop_name]
        {
            get
            {
                JsonObject obj = node as JsonObject;
                if (obj == null)
                {
                    throw new InvalidOperationException("JsonData is not an object");
                }
                JsonNode child;
                if (!obj.TryGetPropertyValue(prop_name, out child))
                {
                    throw new KeyNotFoundException("The given key '" + prop_name + "' was not present");
                }
                return Wrap(child);
            }
            set
            {
                if (node == null)
                {
                    node = new JsonObject();
                }
                JsonObject obj = node as JsonObject;
                if (obj == null)
                {
                    throw new InvalidOperationException("JsonData is not an object");
                }
                JsonNode child = value == null ? null : value.node;
                obj[prop_name] = child != null && child.Parent != null ? child.DeepClone() : child;
            }
        }

        public static implicit operator JsonData(int data)
        {
            return new JsonData(JsonValue.Create(data));
        }

        public static implicit operator JsonData(string data)
        {
            return new JsonData(JsonValue.Create(data));
        }

        public static explicit operator bool(JsonData data)
        {
            bool b;
            JsonValue v = data.node as JsonValue;
            if (v == null || !v.TryGetValue(out b))
            {
                throw new InvalidCastException("Instance of JsonData doesn't hold a boolean");
            }
            return b;
        }

        public string ToJson()
        {
            return node == null ? "{}" : node.ToJsonString();
        }

        // Scalars give their text (a string its value, numbers invariant, booleans "True"/"False").
        public override string ToString()
        {
            switch (node == null ? JsonValueKind.Object : node.GetValueKind())
            {
                case JsonValueKind.String: return node.GetValue<string>();
                case JsonValueKind.True: return bool.TrueString;
                case JsonValueKind.False: return bool.FalseString;
                case JsonValueKind.Number:
                    string raw = node.ToJsonString();
                    long l;
                    if (long.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                    {
                        return l.ToString(CultureInfo.InvariantCulture);
                    }
                    return double.Parse(raw, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case JsonValueKind.Array: return "JsonData array";
                default: return "JsonData object";
            }
        }
    }

    public class JsonMapper
    {
        static readonly JsonDocumentOptions documentOptions = new JsonDocumentOptions
        {
            CommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };

        // Public fields and properties; enums read from numbers or names and are written as numbers.
        static readonly JsonSerializerOptions readOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            Converters = { new JsonStringEnumConverter() },
        };

        static readonly JsonSerializerOptions writeOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
        };

        public static JsonData ToObject(string json)
        {
            return JsonData.Wrap(JsonNode.Parse(json, null, documentOptions));
        }

        public static T ToObject<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, readOptions);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, writeOptions);
        }
    }
}
