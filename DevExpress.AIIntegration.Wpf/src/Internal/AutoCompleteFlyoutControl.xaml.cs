/*
 * Flyout for auto-completion that, each time it opens, moves itself to the caret when its
 * placement target is a TextEdit whose edit core is a TextBox. It also looks up named elements
 * inside its popup.
 */
#nullable enable

using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Flyout;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public partial class AutoCompleteFlyoutControl : FlyoutControl {
        public AutoCompleteFlyoutControl() {
            InitializeComponent();
        }
        public FrameworkElement FindElementInPopup(string name) {
            return LayoutHelper.FindElementByName(PopupRoot, name);
        }

        protected override void OnOpened(EventArgs e) {
            base.OnOpened(e);
            UpdateOffset();
        }

        private void UpdateOffset() {
            // Any other placement target keeps the existing offsets unchanged.
            if(!(((PlacementTarget as TextEdit)?.EditCore as TextBox) is { } textBox))
                return;

            var caretRect = textBox.GetRectFromCharacterIndex(textBox.CaretIndex);
            var bounds = textBox.GetBounds();

            HorizontalOffset = caretRect.Right;
            // For example, a caret bottom of 20 and a bounds bottom of 30 give a vertical offset
            // of -10.
            VerticalOffset = caretRect.Bottom - bounds.Bottom;
        }
    }
}
