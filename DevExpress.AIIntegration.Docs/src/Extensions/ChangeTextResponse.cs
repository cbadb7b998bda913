/*
 * Turns a model's reply into a list of change items. The JSON part is cut out of the text, then
 * parsed with case-insensitive names and a converter that each subclass registers for its concrete
 * item type.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using DevExpress.AIIntegration.Extensions;

using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Docs.Extensions;

public abstract record ChangeTextResponse : TextResponse {
    protected abstract void AddConverter(IList<JsonConverter> jsonConverters);
    protected ChangeTextResponse(string? Response, ResponseStatus Status)
        : base(Response, Status) {
    }
    protected ChangeTextResponse(ChatResponse chatResponse)
        : base(chatResponse) {
    }

    internal List<IChangeTextItem>? GetResultItems() {
        // A blank or null reply gives null rather than an empty list.
        if (string.IsNullOrWhiteSpace(Response))
            return null;
        try {
            var jsonText = StringHelper.ExtractJson(Response);
            var jsonSerializerOptions = new JsonSerializerOptions {
                PropertyNameCaseInsensitive = true
            };
            AddConverter(jsonSerializerOptions.Converters);
            // If no JSON was found, the empty string makes the parser throw JsonException, which
            // is wrapped below.
            return AIJsonSerializer.Deserialize<List<IChangeTextItem>>(jsonText, jsonSerializerOptions);
        }
        catch (JsonException ex) {
            throw new System.InvalidOperationException("Failed to parse translation response JSON.", ex);
        }
    }
}
