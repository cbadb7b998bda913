/*
 * User control whose content and behavior are defined entirely in its XAML, which
 * InitializeComponent loads.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// Interaction logic for DocumentRequestControl.xaml
    /// </summary>
    public partial class DocumentRequestControl : UserControl {
        public DocumentRequestControl() {
            InitializeComponent();
        }
    }
}
