/*
 * Defines the proofreading response and the item type its JSON entries are read into. Through
 * AddConverter, the response registers a ChangeTextItemConverter for ProofreadItem, so that
 * entries are typed as ProofreadItem, which implements IChangeTextItem.
 */
using DevExpress.AIIntegration.Extensions;
using Microsoft.Extensions.AI;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DevExpress.AIIntegration.Docs.Extensions.Proofread {
    public record DocumentProofreadResponse : ChangeTextResponse {
        public DocumentProofreadResponse(string response, ResponseStatus status) : base(response, status) {

        }
        public DocumentProofreadResponse(ChatResponse chatResponse) : base(chatResponse) {

        }
        protected override void AddConverter(IList<JsonConverter> jsonConverters) {
            jsonConverters.Add(new ChangeTextItemConverter<ProofreadItem>());
        }
    }
    public class ProofreadItem : IChangeTextItem {
        /// <summary>
        /// The parameterless constructor lets a serializer create an instance before it sets the
        /// properties.
        /// </summary>
        public ProofreadItem() {
        }
        public ProofreadItem(string original, string result) {
            Original = original;
            Result = result;
        }
        public string Original { get; set; }
        /// <summary>
        /// The corrected text is read from and written to the JSON property named Proofread, not
        /// Result.
        /// </summary>
        [JsonPropertyName("Proofread")]
        public string Result { get; set; }
    }
}
