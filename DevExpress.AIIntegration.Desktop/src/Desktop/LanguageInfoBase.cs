/*
 * Holds a culture and an optional explicit name. LanguageName returns the explicit name, or
 * failing that the culture's DisplayName, or failing that an empty string.
 */
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.AIIntegration.Desktop {
    public abstract class LanguageInfoBase {
        public string LanguageName {
            get {
                if(!string.IsNullOrEmpty(languageName))
                    return languageName;
                return Culture?.DisplayName ?? string.Empty;
            }
            set {
                // Assigning null or an empty string makes LanguageName fall back to the culture's
                // name again.
                languageName = value;
            }
        }

        public virtual CultureInfo Culture { get; set; }
        protected string languageName = string.Empty;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllowCreateMenu() {
            // False for a null culture and for the invariant culture.
            return Culture != null && Culture != CultureInfo.InvariantCulture;
        }
    }
}
