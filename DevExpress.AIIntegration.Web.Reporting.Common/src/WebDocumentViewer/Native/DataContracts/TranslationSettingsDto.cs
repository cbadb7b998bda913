/*
 * Data contract for translation options sent to the viewer client: two enable flags and the list
 * of offered languages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DevExpress.AIIntegration.Reporting.Common.Native.DataContracts;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.DataContracts {
    [DataContract]
    public class TranslationSettingsDto {
        /// <summary>
        /// With EmitDefaultValue false, a false flag is left out of the output instead of written
        /// as false.
        /// </summary>
        [DataMember(Name ="inlineTranslationEnabled", EmitDefaultValue = false)]
        public bool InlineTranslationEnabled { get; set; }
        
        [DataMember(Name ="translationEnabled", EmitDefaultValue = false)]
        public bool TranslationEnabled { get; set; }
        

        [DataMember(Name = "languages")]
        public List<LanguageData> Languages { get; set; }
    }
}
