/*
 * Gives the shared WPF string-id converter the AI integration localizer, reading
 * AIIntegrationLocalizer.Active on each access so it always uses whichever localizer is active at
 * that moment.
 */
#nullable enable

using DevExpress.AIIntegration.Localization;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core;
using XtraLocalizer = DevExpress.Utils.Localization.XtraLocalizer<DevExpress.AIIntegration.Localization.AIIntegrationStringId>;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class AIIntegrationStringIdConverter : StringIdConverter<AIIntegrationStringId> {
        protected override XtraLocalizer Localizer { get { return AIIntegrationLocalizer.Active; } }
    }
}
