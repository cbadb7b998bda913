using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;

namespace DevExpress.AIIntegration.Docs.Extensions;

static class AIJsonSerializer {
    private static readonly JsonSerializerOptions serializerOptions = new JsonSerializerOptions {
        Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)
    };
    public static string Serialize<T>(T obj, JsonSerializerOptions? options = null) {
        // Options passed by the caller replace the defaults entirely. Their encoder settings are
        // not merged with the shared ones.
        options ??= serializerOptions;
        return JsonSerializer.Serialize(obj, options);
    }
    public static void Serialize<T>(Utf8JsonWriter writer, T value, JsonSerializerOptions? options = null) {
        options ??= serializerOptions;
        JsonSerializer.Serialize(writer, value, options);
    }

    public static T? Deserialize<T>(string json, JsonSerializerOptions? options = null) {
        options ??= serializerOptions;
        return JsonSerializer.Deserialize<T>(json, options);
    }
    public static T? Deserialize<T>(ref Utf8JsonReader reader, JsonSerializerOptions? options = null) {
        options ??= serializerOptions;
        return JsonSerializer.Deserialize<T>(ref reader, options);
    }
}
