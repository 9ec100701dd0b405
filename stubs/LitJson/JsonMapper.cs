// Replaces LitJson's JsonMapper (written from the scripts' calls: JsonMapper.ToObject(string) only).
// The parsing is System.Text.Json's; the result is wrapped in a JsonData.
using System.Text.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        static readonly JsonDocumentOptions Options = new JsonDocumentOptions
        {
            CommentHandling = JsonCommentHandling.Skip, // LitJson's reader allows comments too
        };

        /// <summary>Parses a JSON text. Malformed text throws System.Text.Json.JsonException.</summary>
        public static JsonData ToObject(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json, Options))
            {
                // Clone: the element outlives the (pooled) document.
                return JsonData.From(document.RootElement.Clone());
            }
        }
    }
}
