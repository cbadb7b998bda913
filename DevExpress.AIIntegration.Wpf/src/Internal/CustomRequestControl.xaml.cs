/*
 * User control with two bindable boolean dependency properties: ShowOutputInInitialState, which
 * defaults to false, and ShowButtonsRow, which defaults to true. The CLR properties only wrap
 * GetValue and SetValue, so bindings, styles and the XAML see the same values.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Grid;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public partial class CustomRequestControl : UserControl {
        static CustomRequestControl() {
            // Register hands each new DependencyProperty back through an out parameter. That is
            // how the static readonly fields below get assigned, and it can only happen inside
            // this static constructor.
            DependencyPropertyRegistrator<CustomRequestControl>.New()
                .Register<bool>(nameof(ShowOutputInInitialState), out ShowOutputInInitialStateProperty, false)
                .Register<bool>(nameof(ShowButtonsRow), out ShowButtonsRowProperty, true);
        }

        public static readonly DependencyProperty ShowOutputInInitialStateProperty;
        public static readonly DependencyProperty ShowButtonsRowProperty;

        public bool ShowOutputInInitialState {
            get { return (bool)GetValue(ShowOutputInInitialStateProperty); }
            set { SetValue(ShowOutputInInitialStateProperty, value); }
        }

        public bool ShowButtonsRow {
            get { return (bool)GetValue(ShowButtonsRowProperty); }
            set { SetValue(ShowButtonsRowProperty, value); }
        }

        public CustomRequestControl() {
            InitializeComponent();
        }
    }
}
