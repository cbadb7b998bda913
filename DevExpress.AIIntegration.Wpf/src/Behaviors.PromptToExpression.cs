/*
 * Provides the CLR wrappers for the behavior's dependency properties and manages its behavior
 * source over the attach lifetime. On attach, it creates a source for the associated object or a
 * descendant, pushes every current property value to it, and subscribes it. On detach, it
 * unsubscribes the source and clears the reference, which also makes the property-changed
 * callbacks skip their work.
 */
using System.Windows;
using DevExpress.AIIntegration.Wpf.Internal;

namespace DevExpress.AIIntegration.Wpf {
	public partial class PromptToExpressionBehavior : AIBehavior {
		public int RetryAttemptCount {
			get { return (int)GetValue(RetryAttemptCountProperty); }
			set { SetValue(RetryAttemptCountProperty, value); }
		}
		public string PromptAugmentation {
			get { return (string)GetValue(PromptAugmentationProperty); }
			set { SetValue(PromptAugmentationProperty, value); }
		}
		public float? Temperature {
			get { return (float?)GetValue(TemperatureProperty); }
			set { SetValue(TemperatureProperty, value); }
		}
		public bool AugmentWithFunctionInfo {
			get { return (bool)GetValue(AugmentWithFunctionInfoProperty); }
			set { SetValue(AugmentWithFunctionInfoProperty, value); }
		}
		public bool EnableInExpressionEditor {
			get { return (bool)GetValue(EnableInExpressionEditorProperty); }
			set { SetValue(EnableInExpressionEditorProperty, value); }
		}
		public bool EnableInFilterEditor {
			get { return (bool)GetValue(EnableInFilterEditorProperty); }
			set { SetValue(EnableInFilterEditorProperty, value); }
		}
		/// <summary>
		/// This is null while detached; the change callbacks check it before forwarding settings.
		/// </summary>
		protected internal IPromptToExpressionBehaviorSource BehaviorSource {
			get; set;
		}

		protected override void OnAttached() {
			base.OnAttached();
			// The cast throws InvalidCastException if the created source does not implement
			// IPromptToExpressionBehaviorSource, and BehaviorSource then stays null.
			BehaviorSource = (IPromptToExpressionBehaviorSource)AIBehavior.CreateBehaviorSourceForDescendant(AssociatedObject, this);
			BehaviorSource.SetEnableInExpressionEditor(EnableInExpressionEditor);
			BehaviorSource.SetEnableInFilterEditor(EnableInFilterEditor);
			BehaviorSource.Subscribe();
			BehaviorSource.SetIncludeDocumentation(AugmentWithFunctionInfo);
			// This sends the retry, temperature and augmentation values that the change callbacks
			// skipped before attach.
			UpdateBehaviorSourceSettings();
		}
		protected override void OnDetaching() {
			// The null-conditional call covers detaching after an attach that failed before
			// BehaviorSource was assigned.
			BehaviorSource?.Unsubscribe();
			BehaviorSource = null;
			base.OnDetaching();
		}
	}
}
