/*
 * Attaches an AI tools context to a WPF element while that element is loaded. The context is built
 * from the element, TargetDescription and ToolType, and is registered with ExtensionsContainer, or
 * with AIExtensionsContainerDesktop.Default when that property is null. Loaded builds the context.
 * Unloaded and detaching dispose it. Attaching to an element that is already loaded builds it at
 * once. Changing any of the three properties rebuilds the context only while one exists, so values
 * set before the element loads are picked up by the first build.
 */
using DevExpress.AIIntegration.Tools;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;

namespace DevExpress.AIIntegration.Wpf {
	public class AIToolsBehavior : Behavior<FrameworkElement> {
		public static readonly DependencyProperty ToolTypeProperty;

		public static readonly DependencyProperty TargetDescriptionProperty;

		public static readonly DependencyProperty ExtensionsContainerProperty;

		static AIToolsBehavior() {
			// Each registration adds a change callback, and each callback ends in ReCreateContext.
			// The one exception is a container changed to null, which leaves the current context
			// in place.
			var dependencyPropertyRegistrator = DependencyPropertyRegistrator<AIToolsBehavior>.New().Register(
				"ExtensionsContainer", out ExtensionsContainerProperty, (AIExtensionsContainer)null,
				(d, e) => d.OnExtensionsContainerChanged((AIExtensionsContainer)e.NewValue));

			dependencyPropertyRegistrator.Register(
				"TargetDescription", out TargetDescriptionProperty, string.Empty,
				(d, e) => d.OnTargetDescriptionChanged());

			dependencyPropertyRegistrator.Register("ToolType", out ToolTypeProperty, (Type?)null, (d, e) => d.OnToolTypeChanged());
		}
		protected AIExtensionsContainer ActualContainer => ExtensionsContainer ?? AIExtensionsContainerDesktop.Default;

		/// <summary>
		/// Holds null when no context is live. DisposeContext resets it to null so that
		/// EnsureContextExists and ReCreateContext can test for it.
		/// </summary>
		public AIToolsContext Context {
			get; 
			private set;
		} = null!;

		public AIExtensionsContainer ExtensionsContainer {
			get => (AIExtensionsContainer)GetValue(ExtensionsContainerProperty);
			set => SetValue(ExtensionsContainerProperty, value);
		}

		public string TargetDescription {
			get => (string)GetValue(TargetDescriptionProperty);
			set => SetValue(TargetDescriptionProperty, value);
		}

		public Type? ToolType {
			get => (Type?)GetValue(ToolTypeProperty);
			set => SetValue(ToolTypeProperty, value);
		}
		protected override void OnAttached() {
			base.OnAttached();
			AssociatedObject.Loaded += ElementLoaded;
			AssociatedObject.Unloaded += ElementUnloaded;
			if(AssociatedObject.IsLoaded) {
				EnsureContextExists();
			}
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			DisposeContext();
			AssociatedObject.Loaded -= ElementLoaded;
			AssociatedObject.Unloaded -= ElementUnloaded;
		}
		private void OnExtensionsContainerChanged(AIExtensionsContainer newContainer) {
			if(newContainer != null) {
				ReCreateContext();
			}
		}
		private void OnTargetDescriptionChanged() {
			ReCreateContext();
		}
		private void OnToolTypeChanged() {
			ReCreateContext();
		}
		private void DisposeContext() {
			Context?.Dispose();
			Context = null!;
		}
		private void EnsureContextExists() {
			if(Context == null) {
				CreateContext();
			}
		}
		private void ElementLoaded(object sender, RoutedEventArgs e) {
			CreateContext();
		}
		private void ElementUnloaded(object sender, RoutedEventArgs e) {
			DisposeContext();
		}
		/// <summary>
		/// Registers the new context with the container that ActualContainer resolves to at this
		/// moment. A later container change therefore reaches the context only through
		/// ReCreateContext.
		/// </summary>
		private void CreateContext() {
			Context = new AIToolsContextBuilder()
				.WithToolTarget(AssociatedObject, TargetDescription)
				.WithToolsFromTypes(ToolType)
				.Build();
			ActualContainer.AddAIToolsContext(Context);
		}
		private void ReCreateContext() {
			if(Context != null) {
				DisposeContext();
				CreateContext();
			}
		}
	}
}
