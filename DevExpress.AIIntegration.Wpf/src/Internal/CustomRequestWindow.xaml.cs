/*
 * Themed window whose content and behavior are defined entirely in its XAML, which
 * InitializeComponent loads.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// Interaction logic for CustomRequestWindow.xaml
    /// </summary>
    public partial class CustomRequestWindow : ThemedWindow {
        public CustomRequestWindow() {
            InitializeComponent();
        }
    }
}
