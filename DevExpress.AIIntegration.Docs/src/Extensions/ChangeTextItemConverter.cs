/*
 * Lets the serializer read and write the IChangeTextItem interface by handing the work to a
 * concrete type T.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DevExpress.AIIntegration.Docs.Extensions;

class ChangeTextItemConverter<T> : JsonConverter<IChangeTextItem> where T : IChangeTextItem {
    public override IChangeTextItem? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        var obj = AIJsonSerializer.Deserialize<T>(ref reader, options);
        return obj;
    }

    public override void Write(Utf8JsonWriter writer, IChangeTextItem value, JsonSerializerOptions options) {
        // The cast throws InvalidCastException when the item is not a T.
        AIJsonSerializer.Serialize(writer, (T)value, options);
    }
}
