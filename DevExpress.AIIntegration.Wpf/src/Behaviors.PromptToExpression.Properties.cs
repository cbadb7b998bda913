/*
 * Registers the prompt-to-expression behavior's settings and wires their change callbacks to the
 * attached behavior source. Retry count, temperature and prompt augmentation are pushed together
 * as one AIExpressionGenerationSettings object whenever any of them changes; the documentation
 * flag and the two enable flags have their own setters. Each callback does nothing while
 * BehaviorSource is null, so values set before attaching take effect when OnAttached pushes them
 * all at once. The static constructor also maps grid, tree list, filter editor and expression
 * editor controls to their behavior sources.
 */
using System;
using System.Windows;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Core.FilteringUI;
using DevExpress.Xpf.ExpressionEditor;
using DevExpress.Xpf.Grid;

namespace DevExpress.AIIntegration.Wpf {
	public partial class PromptToExpressionBehavior {
		public static readonly DependencyProperty RetryAttemptCountProperty;
		public static readonly DependencyProperty PromptAugmentationProperty;
		public static readonly DependencyProperty TemperatureProperty;
		public static readonly DependencyProperty AugmentWithFunctionInfoProperty;
		public static readonly DependencyProperty EnableInExpressionEditorProperty;
		public static readonly DependencyProperty EnableInFilterEditorProperty;

		static PromptToExpressionBehavior() {
			DependencyPropertyRegistrator<PromptToExpressionBehavior>.New()
			   .Register(nameof(RetryAttemptCount), out RetryAttemptCountProperty, 0, (d, e) => { OnSettingsPropertyChanged(d, e); })
			   .Register(nameof(PromptAugmentation), out PromptAugmentationProperty, string.Empty, (d, e) => { OnSettingsPropertyChanged(d, e); })
			   .Register(nameof(Temperature), out TemperatureProperty, default(float?), (d, e) => { OnSettingsPropertyChanged(d, e); })
			   .Register(nameof(AugmentWithFunctionInfo), out AugmentWithFunctionInfoProperty, true, (d, e) => { OnAugmentWithFunctionInfoChanged(d, e); })
			   .Register(nameof(EnableInExpressionEditor), out EnableInExpressionEditorProperty, true, (d, e) => { OnEnableSettingsPropertyChanged(d, e); })
			   .Register(nameof(EnableInFilterEditor), out EnableInFilterEditorProperty, true, (d, e) => { OnEnableSettingsPropertyChanged(d, e); });
			// Only GridControl and TreeListControl get a
			// DataControlBasePromptToExpressionBehaviorSource; any other DataControlBase type
			// falls through to an empty Action delegate.
			AIBehavior.RegisterBehaviorSource<DataControlBase, PromptToExpressionBehavior>(dataControlBase => {
				if(dataControlBase is GridControl gridControl)
					return new DataControlBasePromptToExpressionBehaviorSource(gridControl);
				if(dataControlBase is TreeListControl treeListControl)
					return new DataControlBasePromptToExpressionBehaviorSource(treeListControl);
				return (Action)(() => { });
			});
			AIBehavior.RegisterBehaviorSource<FilterEditorControl, PromptToExpressionBehavior>(filterEditorControl => new FilterEditorPteBehaviorSource(filterEditorControl));
			AIBehavior.RegisterBehaviorSource<ExpressionEditorControl, PromptToExpressionBehavior>(editor => new ExpressionEditorPteBehaviorSource(editor));
		}
		static void OnAugmentWithFunctionInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// The null check skips changes made before attach or after detach; OnAttached resends
			// the current value.
			if(d is PromptToExpressionBehavior behavior && behavior.BehaviorSource != null) {
				behavior.BehaviorSource.SetIncludeDocumentation(behavior.AugmentWithFunctionInfo);
			}
		}
		static void OnSettingsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			if(d is PromptToExpressionBehavior behavior && behavior.BehaviorSource != null) {
				behavior.UpdateBehaviorSourceSettings();
			}
		}
		/// <summary>
		/// One callback serves both enable properties, so both flags are resent whenever either one
		/// changes.
		/// </summary>
		static void OnEnableSettingsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			if(d is PromptToExpressionBehavior behavior && behavior.BehaviorSource != null) {
				behavior.BehaviorSource.SetEnableInExpressionEditor(behavior.EnableInExpressionEditor);
				behavior.BehaviorSource.SetEnableInFilterEditor(behavior.EnableInFilterEditor);
			}
		}
		/// <summary>
		/// A fresh settings object is built on each call, so all three values are resent even when
		/// only one changed; RetryAttemptCount is sent as RetryErrorCount.
		/// </summary>
		void UpdateBehaviorSourceSettings() {
			BehaviorSource.SetAIExpressionGenerationSettings(new AIExpressionGenerationSettings() {
				RetryErrorCount = RetryAttemptCount,
				Temperature = Temperature,
				PromptAugmentation = PromptAugmentation
			});
		}
	}
}
