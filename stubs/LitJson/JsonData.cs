// Replaces LitJson's JsonData (written from the scripts' calls: this[string], this[int], Count, ToString()).
// A read-only view over a System.Text.Json element. As in LitJson: a JSON null value reads as
// null, a missing key throws KeyNotFoundException, an index out of range throws
// ArgumentOutOfRangeException, ToString() gives a string's own text, a number's digits as written
// and a bool as "True"/"False".
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace LitJson
{
    public class JsonData
    {
        readonly JsonElement element;

        JsonData(JsonElement element)
        {
            this.element = element;
        }

        /// <summary>Wraps an element; a JSON null gives null (as LitJson stores it).</summary>
        internal static JsonData From(JsonElement element)
        {
            return element.ValueKind == JsonValueKind.Null ? null : new JsonData(element);
        }

        /// <summary>An object's member by key.</summary>
        public JsonData this[string key]
        {
            get
            {
                if (element.ValueKind != JsonValueKind.Object)
                    throw new InvalidOperationException("Instance of JsonData is not a dictionary");
                if (!element.TryGetProperty(key, out JsonElement value))
                    throw new KeyNotFoundException("The given key '" + key + "' was not present in the JSON object.");
                return From(value);
            }
        }

        /// <summary>An array's item by index.</summary>
        public JsonData this[int index]
        {
            get
            {
                if (element.ValueKind != JsonValueKind.Array)
                    throw new InvalidOperationException("Instance of JsonData is not a list");
                if (index < 0 || index >= element.GetArrayLength())
                    throw new ArgumentOutOfRangeException(nameof(index), index, "Index was out of range.");
                return From(element[index]);
            }
        }

        /// <summary>Number of items of an array, or of members of an object.</summary>
        public int Count
        {
            get
            {
                switch (element.ValueKind)
                {
                    case JsonValueKind.Array:
                        return element.GetArrayLength();
                    case JsonValueKind.Object:
                        int count = 0;
                        foreach (JsonProperty unused in element.EnumerateObject())
                            count++;
                        return count;
                    default:
                        throw new InvalidOperationException("Instance of JsonData is not a collection");
                }
            }
        }

        public override string ToString()
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    return element.GetRawText();
                case JsonValueKind.True:
                    return "True";
                case JsonValueKind.False:
                    return "False";
                case JsonValueKind.Array:
                    return "JsonData array";
                default:
                    return "JsonData object";
            }
        }
    }
}
