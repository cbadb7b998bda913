/*
 * Defines the serialized result of one translation or summarization step: a success flag, text or
 * error message, the chunk answered and the total chunk count, plus requestAgain, which tells the
 * client to send another request.
 */
using System.Runtime.Serialization;

namespace DevExpress.AIIntegration.Reporting.Common.DataContracts {
    [DataContract]
    public class AITextProcessingResponse {
        [DataMember(Name = "requestAgain")]
        public bool RequestAgain { get; set; }
        [DataMember(Name = "text")]
        public string Text { get; set; }

        [DataMember(Name = "chunkIndex")]
        public int ChunkIndex { get; set; }

        [DataMember(Name = "success")]
        public bool Success { get; set; }

        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }

        [DataMember(Name = "totalChunks")]
        public int TotalChunks { get; set; }
    }
}
