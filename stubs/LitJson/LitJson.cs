// Stand-in for LitJson: JsonData and JsonMapper as the game calls them, handing the work on to System.Text.Json. Written for this project.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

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
                JsonNode child;
                if (!node.AsObject().TryGetPropertyValue(prop_name, out child))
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
                node[prop_name] = value.node;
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

        // Throws when the value is not a boolean.
        public static explicit operator bool(JsonData data)
        {
            return data.node.GetValue<bool>();
        }

        public string ToJson()
        {
            return node.ToJsonString();
        }

        // Scalars give their text (a string its value, numbers invariant, booleans "True"/"False").
        public override string ToString()
        {
            switch (node.GetValueKind())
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
                default: return node.ToJsonString();
            }
        }
    }

    public class JsonMapper
    {
        // Public fields and properties; enums as numbers.
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
        };

        public static JsonData ToObject(string json)
        {
            return JsonData.Wrap(JsonNode.Parse(json));
        }

        public static T ToObject<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, options);
        }
    }
}
