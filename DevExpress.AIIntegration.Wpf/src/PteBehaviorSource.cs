/*
 * Base class for adding an AI prompt box to an expression or filter editor, turning a
 * natural-language prompt into an expression. SetUp puts a prompt editor into the component's
 * CustomEditorTemplate when the subclass's IsEnabled holds, and clears the template otherwise.
 * Subscribe runs SetUp, and Unsubscribe clears the template. A prompt flows through RequestAIAsync
 * to GenerateExpressionAsync, which shows a wait indicator on the editor's adorner host. It then
 * calls the orchestrator with the current expression, the editor context, the subclass's Mode and
 * Settings. A non-empty result replaces the editor's expression.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DevExpress.AIIntegration.Wpf {
	public abstract class PteBehaviorSource<TComponent> : BehaviorSource<TComponent>, IPromptToExpressionBehaviorSource
			where TComponent : DependencyObject, ICustomExpressionEditor {
		protected abstract AIExpressionGenerationMode Mode { get; }
		protected abstract bool IsEnabled { get; }
		/// <summary>
		/// All three toggles default to true. Their setters are virtual so subclasses can reapply
		/// SetUp after a change.
		/// </summary>
		public bool IncludeDocumentation { get; private set; } = true;
		public bool EnableInExpressionEditor { get; private set; } = true;
		public bool EnableInFilterEditor { get; private set; } = true;
		internal AIExpressionGenerationSettings Settings { get; set; } = new AIExpressionGenerationSettings();
		private protected WaitIndicatorController WaitIndicator { get; set; } = new WaitIndicatorController();
		internal IMessageBoxService MessageBox { get; set; } = new DXMessageBoxService();
		protected PteBehaviorSource(TComponent component) : base(component) { }
		protected ICustomExpressionEditor ExpressionEditor => Component; 
		public void SetAIExpressionGenerationSettings(AIExpressionGenerationSettings settings) {
			Settings = settings;
		}
		public virtual void SetIncludeDocumentation(bool includeDocumentation) {
			IncludeDocumentation = includeDocumentation;
		}
		public virtual void SetEnableInExpressionEditor(bool enableInExpressionEditor) {
			EnableInExpressionEditor = enableInExpressionEditor;
		}
		public virtual void SetEnableInFilterEditor(bool enableInFilterEditor) {
			EnableInFilterEditor = enableInFilterEditor;
		}
		/// <summary>
		/// The help text depends on Mode: Filter gets the filter prompt text, and any other mode
		/// gets the expression text. The template is sealed after its visual tree is set.
		/// </summary>
		protected DataTemplate CreateUserPromptEditorTemplate(RequestAIDelegate requestAction) {
			FrameworkElementFactory factory = new FrameworkElementFactory(typeof(ExpressionUserPromptEditor));
			var promptHelpTextId = Mode == AIExpressionGenerationMode.Filter
				? AIIntegrationStringId.FilterUserPromptHelpText
				: AIIntegrationStringId.ExpressionUserPromptHelpText;
			factory.SetValue(ExpressionUserPromptEditor.PromptHelpTextProperty, AIIntegrationLocalizer.GetString(promptHelpTextId));
			factory.SetValue(ExpressionUserPromptEditor.RequestAIMethodProperty, requestAction);
			factory.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 2, 0, 6));
			var dt = new DataTemplate { VisualTree = factory };
			dt.Seal();
			return dt;
		}
		/// <summary>
		/// columnInfo is not read in this base version. The lambda reads Settings and
		/// IncludeDocumentation when a prompt is sent, not when the template is built.
		/// </summary>
		internal virtual void SetUp(IDataColumnInfo? columnInfo = null) {
			if(IsEnabled) {
				ExpressionEditor.CustomEditorTemplate = CreateUserPromptEditorTemplate(
				   (FrameworkElement _, string prompt, CancellationToken token) => RequestAIAsync(ExpressionEditor, prompt, token)
				);
			} else {
				ExpressionEditor.CustomEditorTemplate = null;
			}
		}
		protected async Task RequestAIAsync(ICustomExpressionEditor expressionEditor, string prompt, CancellationToken cancellationToken) {
			string expression = string.Empty;
			try {
				// GetExpressionEditorContext runs as an argument before GenerateExpressionAsync is
				// entered. A failure there therefore reaches the catch below rather than the
				// wait-indicator handling.
				expression = await GenerateExpressionAsync(prompt, GetExpressionEditorContext(), expressionEditor.Expression, expressionEditor.AdornerHost, Mode, cancellationToken);
				// An empty result leaves the editor untouched. After a failure or cancellation,
				// GenerateExpressionAsync returns the original expression, which is then written
				// back unchanged.
				if(string.IsNullOrEmpty(expression))
					return;
				expressionEditor.Expression = expression;
			}
			catch(Exception ex) {
				// expression is still empty here unless the failure came after generation, for
				// example while assigning the result to the editor.
				string message = ex.Message + Environment.NewLine + expression;
				string title = DataAccessUILocalizer.GetString(DataAccessUIStringId.DlgCaptionError);
				MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		/// <summary>
		/// Uses AIExtensionsContainerDesktop.Default as the container. Cancellation just closes the
		/// indicator. Any other exception is shown in the indicator instead of being rethrown. In
		/// both cases the incoming currentExpression is returned.
		/// </summary>
		async Task<string> GenerateExpressionAsync(string prompt, ExpressionEditorContext context, string currentExpression, FrameworkElement host, AIExpressionGenerationMode mode, CancellationToken cancellationToken) {
			try {
				WaitIndicator.ShowWaitIndicator(host);
				currentExpression = await CustomExpressionOrchestrator.GenerateExpression(
					AIExtensionsContainerDesktop.Default,
					currentExpression,
					prompt,
					context,
					mode,
					Settings.Temperature,
					Settings.RetryErrorCount,
					Settings.PromptAugmentation,
					cancellationToken
				);
				WaitIndicator.CloseWaitIndicator();
			}
			catch(OperationCanceledException) {
				WaitIndicator.CloseWaitIndicator();
			}
			catch(Exception ex) {
				WaitIndicator.ShowErrorMessage(ex.Message);
			}
			return currentExpression;
		}
		internal virtual ExpressionEditorContext GetExpressionEditorContext() {
			var context = ExpressionEditor.GetExpressionEditorContext();
			// With documentation turned off, the function list in the context passed to generation
			// is emptied.
			if(!IncludeDocumentation)
				context.Functions.Clear();
			return context;
		}
		public virtual void Subscribe() {
			SetUp();	
		}
		public virtual void Unsubscribe() {
			Component.CustomEditorTemplate = null;
		}
	}
}
