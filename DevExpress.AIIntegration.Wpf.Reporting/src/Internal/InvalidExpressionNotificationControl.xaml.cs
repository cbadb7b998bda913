/*
 * Code-behind for a notification user control whose button click calls
 * SplashScreenManager.CloseAll(false), closing the open splash screens, including any that hosts
 * it.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal
{
    public partial class InvalidExpressionNotificationControl : UserControl
    {
        public InvalidExpressionNotificationControl()
        {
            InitializeComponent();
        }
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            SplashScreenManager.CloseAll(false);
        }
    }
}
