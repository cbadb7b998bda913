/*
 * A WPF user control that takes a text prompt and runs the RequestAIMethod delegate against the
 * expression editor, or against the filter editor when no expression editor is set, with support
 * for stopping the request. UserPrompt follows the EditValue of PART_AIEditor through a binding
 * set in OnApplyTemplate. Changes to UserPrompt, RequestAIMethod or IsRunning re-raise
 * CanExecuteChanged, so the request command is enabled only when the control is idle, has a
 * delegate and has a non-blank prompt, and the stop command only while a request runs. Unloading
 * the control cancels a running request.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Bars.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.ExpressionEditor;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public partial class ExpressionUserPromptEditor : UserControl {
        public static readonly DependencyProperty IsRunningProperty;
        public static readonly DependencyProperty UserPromptProperty;
        public static readonly DependencyProperty PromptHelpTextProperty;
        public static readonly DependencyProperty RequestAIMethodProperty;
        public static readonly DependencyProperty ExpressionEditorProperty;
        public static readonly DependencyProperty FilterEditorProperty;
        public static double PromptEditorMaxHeight = 120;
        static ExpressionUserPromptEditor() {
            // Only UserPrompt, RequestAIMethod and IsRunning get change callbacks, because they
            // are the inputs to the two CanExecute checks; PromptHelpText and the editor
            // properties do not affect command state.
            DependencyPropertyRegistrator<ExpressionUserPromptEditor>.New()
                .Register(nameof(UserPrompt), out UserPromptProperty, default(string), new Action<ExpressionUserPromptEditor, DependencyPropertyChangedEventArgs>(OnUserPromptChanged))
                .Register(nameof(PromptHelpText), out PromptHelpTextProperty, String.Empty)
                .Register(nameof(RequestAIMethod), out RequestAIMethodProperty, default(RequestAIDelegate), new Action<ExpressionUserPromptEditor, DependencyPropertyChangedEventArgs>(OnRequestAIMethodChanged))
                .Register(nameof(ExpressionEditor), out ExpressionEditorProperty, default(ExpressionEditorControl))
                .Register(nameof(FilterEditor), out FilterEditorProperty, default(FrameworkElement))
                .Register(nameof(IsRunning), out IsRunningProperty, false, new Action<ExpressionUserPromptEditor, DependencyPropertyChangedEventArgs>(OnIsRunningChanged));
        }
        public string UserPrompt {
            get { return (string)GetValue(UserPromptProperty); }
            set { SetValue(UserPromptProperty, value); }
        }
        public string PromptHelpText {
            get { return (string)GetValue(PromptHelpTextProperty); }
            set { SetValue(PromptHelpTextProperty, value); }
        }
        public RequestAIDelegate RequestAIMethod {
            get { return (RequestAIDelegate)GetValue(RequestAIMethodProperty); }
            set { SetValue(RequestAIMethodProperty, value); }
        }
        public FrameworkElement ExpressionEditor {
            get { return (FrameworkElement)GetValue(ExpressionEditorProperty); }
            set { SetValue(ExpressionEditorProperty, value); }
        }
        public FrameworkElement FilterEditor {
            get { return (FrameworkElement)GetValue(FilterEditorProperty); }
            set { SetValue(FilterEditorProperty, value); }
        }
        public bool IsRunning {
            get { return (bool)GetValue(IsRunningProperty); }
            set { SetValue(IsRunningProperty, value); }
        }
        /// <summary>
        /// Holds the source for the most recent request's token; StopAction cancels it, and the
        /// next AIRequest cancels it and later disposes it.
        /// </summary>
        CancellationTokenSource cancellationTokenSource = null;
        public ExpressionUserPromptEditor() {
            InitializeComponent();
            // The control is its own data context, so its XAML binds directly to these properties
            // and commands.
            DataContext = this;
            RequestAICommand = new DelegateCommand(async () => await AIRequest(), CanExecuteRequestAI);
            StopCommand = new DelegateCommand(StopAction, CanExecuteStop);
            // Waits for Loaded because the buttons are in PART_AIEditor's visual tree, which does
            // not exist yet at construction.
            Loaded += (s, e) => SetupRightButtons();
            // Leaving the visual tree cancels any request still in progress.
            Unloaded += (s, e) => StopAction();
        }
        /// <summary>
        /// For example, a prompt made only of spaces, or a null RequestAIMethod, keeps the request
        /// command disabled.
        /// </summary>
        bool CanExecuteRequestAI() => !IsRunning && RequestAIMethod != null && !string.IsNullOrWhiteSpace(UserPrompt);
        bool CanExecuteStop() => IsRunning;
        static void OnUserPromptChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as ExpressionUserPromptEditor).RaiseRequestAICommandCanExecuteChanged();
        static void OnRequestAIMethodChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as ExpressionUserPromptEditor).RaiseRequestAICommandCanExecuteChanged();
        /// <summary>
        /// IsRunning affects both commands, so both are re-evaluated; the prompt and delegate
        /// callbacks only touch the request command.
        /// </summary>
        static void OnIsRunningChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var control = d as ExpressionUserPromptEditor;
            control.RaiseRequestAICommandCanExecuteChanged();
            control.RaiseStopCommandCanExecuteChanged();
        }
        void RaiseRequestAICommandCanExecuteChanged() => (RequestAICommand as DelegateCommand).RaiseCanExecuteChanged();
        void RaiseStopCommandCanExecuteChanged() => (StopCommand as DelegateCommand).RaiseCanExecuteChanged();
        public ICommand RequestAICommand { get; private set; }
        public ICommand StopCommand { get; private set; }
        public ICommand InsertNewLineCommand { get; private set; }
        async Task AIRequest() {
            // Set before any await so the request command disables and the stop command enables
            // right away.
            IsRunning = true;
            var previousCts = cancellationTokenSource;
            // A request that may still be in flight is told to stop before its source is replaced.
            previousCts?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;
            try {
                // The expression editor takes precedence; the filter editor is passed only when
                // ExpressionEditor is null.
                var editor = ExpressionEditor ?? FilterEditor;
                // A null delegate, or a delegate returning null, falls back to a completed task so
                // the await finishes and the finally block runs; a cancellation raised through
                // StopAction arrives as OperationCanceledException and is swallowed, while other
                // exceptions propagate.
                await (RequestAIMethod?.Invoke(editor, UserPrompt, cancellationTokenSource.Token) ?? Task.CompletedTask);
            }
            catch (OperationCanceledException) { }
            finally {
                // Only the replaced source is disposed here; the current one stays in the field so
                // StopAction can still reach it.
                previousCts?.Dispose();
                // Resetting IsRunning re-enables the request command through OnIsRunningChanged.
                IsRunning = false;
            }
        }
        /// <summary>
        /// Has no effect when idle, so the Unloaded handler does nothing if no request is running.
        /// </summary>
        void StopAction() {
            if(IsRunning)
                cancellationTokenSource?.Cancel();
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Typing in PART_AIEditor updates UserPrompt through this binding, and through
            // OnUserPromptChanged it also updates the request command's enabled state.
            this.SetBinding(UserPromptProperty, new System.Windows.Data.Binding("EditValue") {
                Source = PART_AIEditor
            });
        }
        void SetupRightButtons() {
            // Looks up the editor's ButtonsControl by its template part name and pins it to the
            // bottom; if the part is absent, nothing changes.
            var rightButtons = TreeHelper.GetChild<ButtonsControl>(PART_AIEditor, x => x.Name == "PART_RightButtons");
            if(rightButtons != null)
                rightButtons.VerticalAlignment = VerticalAlignment.Bottom;
        }
    }
}
