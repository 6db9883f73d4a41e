// Part of the game-server stand-in: converts between JSON (player.json, the host's `push` arguments,
// the server's printout) and the game's wire values, mapping a JSON object onto a record's public
// fields by name.
using System;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class JsonWire
{
    // Chinese text in names and messages prints as itself, not as \u escapes.
    private static readonly JsonSerializerOptions PrintOptions = new JsonSerializerOptions {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    };

    /// <summary>
    /// The arguments of a call from a JSON array, one item per parameter, typed by the parameters.
    /// </summary>
    public static object[] ArgumentsFromJson(string json, ParameterInfo[] parameters)
    {
        JsonArray array = JsonNode.Parse(json) as JsonArray;
        if (array == null)
        {
            throw new ArgumentException("the arguments must be a JSON array");
        }
        if (array.Count != parameters.Length)
        {
            throw new ArgumentException("expected " + parameters.Length + " arguments, got " + array.Count);
        }
        object[] args = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            args[i] = FromJson(array[i], parameters[i].ParameterType);
        }
        return args;
    }

    /// <summary>
    /// A value of the given wire type from JSON: a number, bool or string as itself, an array from a
    /// JSON array, a record from a JSON object whose properties name its fields.
    /// </summary>
    public static object FromJson(JsonNode node, Type type)
    {
        if (node == null)
        {
            if (type.IsValueType)
            {
                throw new ArgumentException("null given for a " + type.Name);
            }
            return null;
        }
        if (type == typeof(int))
        {
            return node.GetValue<int>();
        }
        if (type == typeof(long))
        {
            return node.GetValue<long>();
        }
        if (type == typeof(double))
        {
            return node.GetValue<double>();
        }
        if (type == typeof(bool))
        {
            return node.GetValue<bool>();
        }
        if (type == typeof(string))
        {
            return node.GetValue<string>();
        }
        if (type.IsArray)
        {
            JsonArray items = node as JsonArray;
            if (items == null)
            {
                throw new ArgumentException("a JSON array expected for " + type.Name + ", got " + node.ToJsonString());
            }
            Type elementType = type.GetElementType();
            Array array = Array.CreateInstance(elementType, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                array.SetValue(FromJson(items[i], elementType), i);
            }
            return array;
        }
        if (typeof(Wrapper).IsAssignableFrom(type))
        {
            return RecordFromJson(node, type);
        }
        throw new NotSupportedException("no JSON form for " + type.Name);
    }

    /// <summary>
    /// Compact JSON of a wire value; a record as an object of its public fields in declaration order.
    /// </summary>
    public static string ToJson(object value)
    {
        JsonNode node = ToNode(value);
        return node == null ? "null" : node.ToJsonString(PrintOptions);
    }

    private static object RecordFromJson(JsonNode node, Type type)
    {
        JsonObject properties = node as JsonObject;
        if (properties == null)
        {
            throw new ArgumentException("a JSON object expected for " + type.Name + ", got " + node.ToJsonString());
        }
        object record = Activator.CreateInstance(type);
        foreach (System.Collections.Generic.KeyValuePair<string, JsonNode> property in properties)
        {
            FieldInfo field = type.GetField(property.Key, BindingFlags.Instance | BindingFlags.Public);
            if (field == null)
            {
                // A misspelt name would otherwise be dropped without a word.
                throw new ArgumentException(type.Name + " has no field " + property.Key);
            }
            field.SetValue(record, FromJson(property.Value, field.FieldType));
        }
        // The wire has no null record, so a nested record left out of the JSON is sent empty.
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (typeof(Wrapper).IsAssignableFrom(field.FieldType) && field.GetValue(record) == null)
            {
                field.SetValue(record, RecordFromJson(new JsonObject(), field.FieldType));
            }
        }
        return record;
    }

    private static JsonNode ToNode(object value)
    {
        if (value == null)
        {
            return null;
        }
        if (value is Array)
        {
            Array array = (Array)value;
            JsonArray items = new JsonArray();
            foreach (object item in array)
            {
                items.Add(ToNode(item));
            }
            return items;
        }
        if (value is Wrapper)
        {
            JsonObject properties = new JsonObject();
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                properties[field.Name] = ToNode(field.GetValue(value));
            }
            return properties;
        }
        if (value is string)
        {
            return JsonValue.Create((string)value);
        }
        if (value is bool)
        {
            return JsonValue.Create((bool)value);
        }
        if (value is int)
        {
            return JsonValue.Create((int)value);
        }
        if (value is long)
        {
            return JsonValue.Create((long)value);
        }
        if (value is double)
        {
            return JsonValue.Create((double)value);
        }
        throw new NotSupportedException("no JSON form for " + value.GetType().Name);
    }
}
