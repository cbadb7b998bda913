// Stand-in (outside suite's WPF controls, not to be had here): the flyout, the memo editor's popup events and the
// layout helpers that parts 008 and 009 call.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors.Flyout {
    /// <summary>A flyout: a Popup whose child is its root.</summary>
    public partial class FlyoutControl : Popup {
        public FrameworkElement PopupRoot => Child as FrameworkElement;
    }
}

namespace DevExpress.Xpf.Editors {
    public partial class ClosingPopupEventArgs : RoutedEventArgs { }
    public delegate void ClosingPopupEventHandler(object sender, ClosingPopupEventArgs e);
    /// <summary>The memo editor opens no popup here: its popup events are never raised.</summary>
    public partial class MemoEdit {
        public event RoutedEventHandler PopupOpened;
        public event ClosingPopupEventHandler PopupClosing;
        public FrameworkElement PopupRoot => null;
    }
    public partial class TextEdit { public FrameworkElement EditCore => this; }
}

namespace DevExpress.Xpf.Core.Native {
    public static partial class LayoutHelper {
        /// <summary>The element of that name in the visual tree under root (root included), or null.</summary>
        public static FrameworkElement FindElementByName(DependencyObject root, string name) {
            if(root == null) return null;
            if(root is FrameworkElement fe && fe.Name == name) return fe;
            int count = root is Visual ? VisualTreeHelper.GetChildrenCount(root) : 0;
            for(int i = 0; i < count; i++) {
                FrameworkElement found = FindElementByName(VisualTreeHelper.GetChild(root, i), name);
                if(found != null) return found;
            }
            return null;
        }
        static DependencyObject Parent(DependencyObject d) => d is Visual ? VisualTreeHelper.GetParent(d) ?? LogicalTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
        public static T FindAmongParents<T>(DependencyObject d, DependencyObject stopAt = null) where T : DependencyObject {
            for(DependencyObject p = d; p != null && p != stopAt; p = Parent(p))
                if(p is T t) return t;
            return null;
        }
        /// <summary>One of d's parents, below the first parent of type stopType, is of one of the given types.</summary>
        public static bool HasAnyAmongParents(DependencyObject d, Type stopType, params Type[] types) {
            for(DependencyObject p = d; p != null && !stopType.IsInstanceOfType(p); p = Parent(p))
                foreach(Type t in types) if(t.IsInstanceOfType(p)) return true;
            return false;
        }
        public static bool HasAmongParentsByName(DependencyObject d, Type stopType, string name) {
            for(DependencyObject p = d; p != null && !stopType.IsInstanceOfType(p); p = Parent(p))
                if(p is FrameworkElement fe && fe.Name == name) return true;
            return false;
        }
        /// <summary>The element's bounds in its own coordinates.</summary>
        public static Rect GetBounds(this FrameworkElement element) => new Rect(0, 0, element.ActualWidth, element.ActualHeight);
    }
}

namespace DevExpress.Xpf.Core {
    public partial class SplashScreenWindow : Window {
        public SplashScreenWindow() { WindowStyle = WindowStyle.None; AllowsTransparency = true; Background = Brushes.Transparent; ShowInTaskbar = false; SizeToContent = SizeToContent.WidthAndHeight; }
    }
    /// <summary>Shows a splash window over its owner after a delay, unless closed before; CloseAll closes every one.</summary>
    public partial class SplashScreenManager {
        static readonly System.Collections.Generic.List<SplashScreenManager> open = new System.Collections.Generic.List<SplashScreenManager>();
        readonly Func<Window> create;
        System.Windows.Threading.DispatcherTimer timer;
        Window window;
        SplashScreenManager(Func<Window> create) { this.create = create; }
        public static SplashScreenManager Create(Func<Window> create) => new SplashScreenManager(create);
        public void Show(FrameworkElement owner, WindowStartupLocation startupLocation, bool trackOwnerPosition, int delay = 0) {
            lock(open) open.Add(this);
            timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(delay) };
            timer.Tick += (s, e) => {
                timer.Stop();
                window = create();
                window.Owner = owner == null ? null : Window.GetWindow(owner);
                window.WindowStartupLocation = window.Owner == null ? WindowStartupLocation.CenterScreen : startupLocation;
                window.Show();
            };
            timer.Start();
        }
        public void Close() { timer?.Stop(); window?.Close(); window = null; }
        public static void CloseAll() {
            SplashScreenManager[] all;
            lock(open) { all = open.ToArray(); open.Clear(); }
            foreach(var m in all) m.Close();
        }
    }
}

namespace DevExpress.Xpf.Editors {
    /// <summary>The buttons part of a button editor.</summary>
    public partial class ButtonsControl : ItemsControl { }
}

namespace DevExpress.Mvvm.UI.Native {
    public static partial class TreeHelper {
        /// <summary>The first visual descendant of type T that matches, or null.</summary>
        public static T GetChild<T>(DependencyObject root, Func<T, bool> predicate) where T : DependencyObject {
            int count = root is Visual ? VisualTreeHelper.GetChildrenCount(root) : 0;
            for(int i = 0; i < count; i++) {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                if(child is T t && predicate(t)) return t;
                T found = GetChild(child, predicate);
                if(found != null) return found;
            }
            return null;
        }
    }
}

namespace DevExpress.Xpf.Core {
    public static partial class ThemedMessageBox {
        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button) => MessageBox.Show(text, caption, button);
    }
}
