/*
 * Registers the converter that reads each array element as a TranslationItem. As a result,
 * GetResultItems on a translation reply returns translation items behind the IChangeTextItem
 * interface.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

using DevExpress.AIIntegration.Extensions;

using Microsoft.Extensions.AI;

namespace DevExpress.AIIntegration.Docs.Extensions.Translation;

public record DocumentTranslationResponse : ChangeTextResponse {
    public DocumentTranslationResponse(string? response, ResponseStatus status) : base(response, status) { }
    public DocumentTranslationResponse(ChatResponse chatResponse) : base(chatResponse) { }

    protected override void AddConverter(IList<JsonConverter> jsonConverters) {
        jsonConverters.Add(new ChangeTextItemConverter<TranslationItem>());
    }
}
