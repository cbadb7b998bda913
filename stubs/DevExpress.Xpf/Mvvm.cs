// Stand-in (outside suite's WPF Mvvm library, not to be had here): the members that parts 008 and 009 call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Mvvm {
    /// <summary>Property values kept by name (a property never set holds its type's default); setting another value
    /// raises PropertyChanged and the change callback.</summary>
    public partial class BindableBase : INotifyPropertyChanged {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public event PropertyChangedEventHandler PropertyChanged;
        protected T GetValue<T>([CallerMemberName] string propertyName = null) => values.TryGetValue(propertyName, out object v) ? (T)v : default(T);
        protected bool SetValue<T>(T value, [CallerMemberName] string propertyName = null) => SetValue(value, (Action)null, propertyName);
        protected bool SetValue<T>(T value, Action changedCallback, [CallerMemberName] string propertyName = null) {
            if(EqualityComparer<T>.Default.Equals(GetValue<T>(propertyName), value)) return false;
            values[propertyName] = value;
            RaisePropertyChanged(propertyName);
            changedCallback?.Invoke();
            return true;
        }
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    public partial class DelegateCommand<T> : ICommand {
        readonly Action<T> execute; readonly Func<T, bool> canExecute;
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
        /// <summary>
        /// CanExecuteChanged fires here only through RaiseCanExecuteChanged; the real WPF
        /// DelegateCommand by default also ties it to CommandManager.RequerySuggested, so WPF
        /// requeries it on its own.
        /// </summary>
        public event EventHandler CanExecuteChanged;
        static T Convert(object parameter) => parameter is T t ? t : default(T);
        public bool CanExecute(object parameter) => canExecute == null || canExecute(Convert(parameter));
        public void Execute(object parameter) { if(CanExecute(parameter)) execute(Convert(parameter)); }
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
    public partial class DelegateCommand : DelegateCommand<object> {
        public DelegateCommand(Action execute, Func<bool> canExecute = null) : base(_ => execute(), canExecute == null ? null : new Func<object, bool>(_ => canExecute())) { }
    }
}

namespace DevExpress.Mvvm.UI.Interactivity {
    /// <summary>Something attached to a dependency object.</summary>
    public abstract partial class Behavior : Freezable {
        protected Behavior(Type type) { AssociatedType = type; }
        protected Type AssociatedType { get; }
        protected DependencyObject AssociatedObjectCore { get; private set; }
        public bool IsAttached => AssociatedObjectCore != null;
        public void Attach(DependencyObject obj) { AssociatedObjectCore = obj; OnAttached(); }
        public void Detach() { OnDetaching(); AssociatedObjectCore = null; }
        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }
    public abstract partial class Behavior<T> : Behavior where T : DependencyObject {
        protected Behavior() : base(typeof(T)) { }
        protected T AssociatedObject => (T)AssociatedObjectCore;
    }
}

namespace DevExpress.Mvvm.UI.Native {
    /// <summary>Registers the dependency properties of T in a chain.</summary>
    public partial class DependencyPropertyRegistrator<T> where T : DependencyObject {
        public static DependencyPropertyRegistrator<T> New() => new DependencyPropertyRegistrator<T>();
        static string NameOf<TValue>(Expression<Func<T, TValue>> property) => ((MemberExpression)property.Body).Member.Name;
        static PropertyMetadata Metadata<TValue>(TValue defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed)
            => new PropertyMetadata(defaultValue, changed == null ? null : new PropertyChangedCallback((d, e) => changed((T)d, e)));
        public DependencyPropertyRegistrator<T> Register<TValue>(string name, out DependencyProperty property, TValue defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed = null) {
            property = DependencyProperty.Register(name, typeof(TValue), typeof(T), Metadata(defaultValue, changed));
            return this;
        }
        public DependencyPropertyRegistrator<T> Register<TValue>(Expression<Func<T, TValue>> property, out DependencyProperty dp, TValue defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed = null)
            => Register(NameOf(property), out dp, defaultValue, changed);
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TValue>(string name, out DependencyPropertyKey key, out DependencyProperty property, TValue defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed = null) {
            key = DependencyProperty.RegisterReadOnly(name, typeof(TValue), typeof(T), Metadata(defaultValue, changed));
            property = key.DependencyProperty;
            return this;
        }
        public DependencyPropertyRegistrator<T> RegisterReadOnly(string name, out DependencyPropertyKey key, out DependencyProperty property)
            => RegisterReadOnly<ICommand>(name, out key, out property, null);
        /// <summary>A null default: the property's type is that of its CLR property.</summary>
        public DependencyPropertyRegistrator<T> RegisterReadOnly(string name, out DependencyPropertyKey key, out DependencyProperty property, object defaultValue) {
            key = DependencyProperty.RegisterReadOnly(name, PropertyType(name), typeof(T), new PropertyMetadata(defaultValue));
            property = key.DependencyProperty;
            return this;
        }
        public DependencyPropertyRegistrator<T> Register(string name, out DependencyProperty property, object defaultValue, Action<T> changed) {
            property = DependencyProperty.Register(name, PropertyType(name), typeof(T), new PropertyMetadata(defaultValue, (d, e) => changed((T)d)));
            return this;
        }
        /// <summary>With a change callback that takes the owner alone, and a coercion of the new value.</summary>
        public DependencyPropertyRegistrator<T> Register<TValue>(string name, out DependencyProperty property, TValue defaultValue, Action<T> changed, Func<T, TValue, TValue> coerce = null) {
            property = DependencyProperty.Register(name, typeof(TValue), typeof(T), new PropertyMetadata(defaultValue, (d, e) => changed((T)d),
                coerce == null ? null : new CoerceValueCallback((d, v) => coerce((T)d, (TValue)v))));
            return this;
        }
        /// <summary>With a change callback that takes the owner, the old and the new value.</summary>
        public DependencyPropertyRegistrator<T> Register<TValue>(string name, out DependencyProperty property, TValue defaultValue, Action<T, TValue, TValue> changed) {
            property = DependencyProperty.Register(name, typeof(TValue), typeof(T), new PropertyMetadata(defaultValue, (d, e) => changed((T)d, (TValue)e.OldValue, (TValue)e.NewValue)));
            return this;
        }
        static Type PropertyType(string name) => typeof(T).GetProperty(name)?.PropertyType ?? typeof(object);
        public DependencyPropertyRegistrator<T> RegisterReadOnly<TValue>(Expression<Func<T, TValue>> property, out DependencyPropertyKey key, out DependencyProperty dp, TValue defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed = null)
            => RegisterReadOnly(NameOf(property), out key, out dp, defaultValue, changed);
    }
}

namespace DevExpress.Mvvm.UI {
    /// <summary>true is Visible (Collapsed when Inverse), anything else the other way round.</summary>
    public partial class BooleanToVisibilityConverter : System.Windows.Data.IValueConverter {
        public bool Inverse { get; set; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => (value is bool b && b) != Inverse ? Visibility.Visible : Visibility.Collapsed;
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => (value is Visibility v && v == Visibility.Visible) != Inverse;
    }
}

namespace DevExpress.Mvvm.UI.Interactivity {
    /// <summary>The behaviours of an element: one added is attached to it, one removed is detached.</summary>
    public partial class BehaviorCollection : System.Collections.ObjectModel.ObservableCollection<Behavior> {
        readonly DependencyObject owner;
        internal BehaviorCollection(DependencyObject owner) { this.owner = owner; }
        protected override void InsertItem(int index, Behavior item) { base.InsertItem(index, item); item.Attach(owner); }
        protected override void RemoveItem(int index) { Behavior item = this[index]; base.RemoveItem(index); item.Detach(); }
        protected override void ClearItems() { foreach(Behavior item in this) item.Detach(); base.ClearItems(); }
    }
    public static partial class Interaction {
        static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached("BehaviorsInternal", typeof(BehaviorCollection), typeof(Interaction));
        public static BehaviorCollection GetBehaviors(DependencyObject d) {
            var behaviors = (BehaviorCollection)d.GetValue(BehaviorsProperty);
            if(behaviors == null) d.SetValue(BehaviorsProperty, behaviors = new BehaviorCollection(d));
            return behaviors;
        }
    }
}
