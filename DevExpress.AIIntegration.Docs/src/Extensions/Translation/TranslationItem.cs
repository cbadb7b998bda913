/*
 * Holds one text run and its translation, read from JSON objects with "Original" and "Translated"
 * properties. The parameterless constructor lets the serializer create instances.
 */
using System.Text.Json.Serialization;

namespace DevExpress.AIIntegration.Docs.Extensions.Translation;

public class TranslationItem : IChangeTextItem {
    public TranslationItem() { }
    public TranslationItem(string original) : this(original, string.Empty) { }
    public TranslationItem(string original, string translated) {
        Original = original;
        Result = translated;
    }
    public string Original { get; set; }
    [JsonPropertyName("Translated")]
    public string Result { get; set; }

    /// <summary>
    /// Formats an item as 'Hallo' =&gt; 'Hello'.
    /// </summary>
    public override string ToString()
        => $"'{Original}' => '{Result}'";
}
