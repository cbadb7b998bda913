/*
 * Marker control whose width is capped at Max_Marker_Width and which, on every size change,
 * translates itself left by its own new width, so it renders just to the left of where it is laid
 * out.
 */
#nullable enable

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public partial class AITranslatedPageMarker : UserControl {
        internal const double Max_Marker_Width = 28;

        public AITranslatedPageMarker() {
            InitializeComponent();
            MaxWidth = Max_Marker_Width;
            SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e) {
            RenderTransform = new TranslateTransform(-e.NewSize.Width, 0);
        }
    }
}
