// Written from its caller (GridControlSemanticSearchBehaviorSource puts it into the grid's search box with the
// semantic search behaviour as its data context): a button that switches the behaviour's search mode, shown when
// the behaviour allows changing it.
using System;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public class SemanticSearchModeSelectorButtonInfo : ButtonInfo {
        public SemanticSearchModeSelectorButtonInfo() {
            SetBinding(ContentProperty, new Binding(nameof(SemanticSearchBehavior.SearchMode)));
            SetBinding(VisibilityProperty, new Binding(nameof(SemanticSearchBehavior.AllowChangeSearchMode)) { Converter = new DevExpress.Mvvm.UI.BooleanToVisibilityConverter() });
            Command = new DevExpress.Mvvm.DelegateCommand(NextMode);
        }
        /// <summary>Standard, then Semantic, then Hybrid, then Standard again.</summary>
        void NextMode() {
            if(DataContext is SemanticSearchBehavior behavior) {
                var modes = (ControlSearchMode[])Enum.GetValues(typeof(ControlSearchMode));
                behavior.SearchMode = modes[(Array.IndexOf(modes, behavior.SearchMode) + 1) % modes.Length];
            }
        }
    }
}
