/*
 * Defines the serialized request for one translation or summarization step, mapping each property
 * to a camelCase data member name. Only documentId is marked required, so deserialization rejects
 * input without it, while the other members may be absent and keep their default values.
 */
using System.Runtime.Serialization;

namespace DevExpress.AIIntegration.Reporting.Common.DataContracts {
    [DataContract]
    public class AITextProcessingRequest {
        [DataMember(Name = "documentId", IsRequired = true)]
        public string DocumentId { get; set; }

        [DataMember(Name = "text")]
        public string Text { get; set; }

        [DataMember(Name = "toLanguage")]
        public string ToLanguage { get; set; }

        [DataMember(Name = "isWholeDocument")]
        public bool IsWholeDocument { get; set; }

        [DataMember(Name = "editingFieldValues")]
        public object[] EditingFieldValues { get; set; }

        [DataMember(Name = "currentChunkPosition")]
        public int? CurrentChunkPosition { get; set; }

        [DataMember(Name = "prevResponse")]
        public string PrevResponse { get; set; }
    }
}
