/*
 * Drives a prompt panel through CustomPromptState values. Generate sends Input to the
 * IRequestService and appends each returned chunk to Output. Between chunks it pauses in
 * BetweenChunks or ChunksWarning on a TaskCompletionSource until Proceed completes it, unless
 * IsConsented is already set. Any change to State or Input makes every command re-query
 * CanExecute. The insert, replace and copy commands wrap the current Output in a ControlResult and
 * either raise ResultReady for the host or hand the result to the apply callback.
 */
using DevExpress.AIIntegration.Desktop;
using DevExpress.Mvvm;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class CustomRequestViewModel : BindableBase {
        readonly IRequestService service;
        readonly Action<ControlResult> applyResultAction;
        /// <summary>
        /// Created anew by each Generate; Stop cancels the most recent one.
        /// </summary>
        CancellationTokenSource source;
        /// <summary>
        /// When true, insert and replace stay disabled while copy remains available.
        /// </summary>
        readonly bool isComponentReadOnly;
        /// <summary>
        /// Created at each pause between chunks and completed by Proceed to resume Generate.
        /// </summary>
        TaskCompletionSource<bool> proceeedCompletionSource;
        public CustomPromptState State { get => GetValue<CustomPromptState>(); set => SetValue(value, RaiseCommandsCanExecuteChanged); }
        public event EventHandler ResultReady;
        public ControlResult Result { get => GetValue<ControlResult>(); private set => SetValue(value); }
        public bool ShowInputField { get => GetValue<bool>(); set => SetValue(value); }
        public CustomAIRequestControlButtons ControlButtons { get => GetValue<CustomAIRequestControlButtons>(); set => SetValue(value); }
        public string Input { get => GetValue<string>(); set => SetValue(value, RaiseCommandsCanExecuteChanged); }
        public string Output { get => GetValue<string>(); set => SetValue(value); }
        public string Error { get => GetValue<string>(); set => SetValue(value); }
        public bool IsConsented { get => GetValue<bool>(); set => SetValue(value); }
        public int LeftChunksCount { get => GetValue<int>(); set => SetValue(value); }
        public string InputNullText { get => GetValue<string>(); set => SetValue(value); }
        public ICommand GenerateCommand { get; }
        public ICommand StopCommand { get; }
        public ICommand ProceedCommand { get; }
        public ICommand InsertAboveCommand { get; }
        public ICommand InsertBelowCommand { get; }
        public ICommand ReplaceCommand { get; }
        public ICommand CopyToClipboardCommand { get; }
        public CustomRequestViewModel(IRequestService service, Action<ControlResult> applyResultAction = null, bool isComponentReadOnly = false) {
            this.service = service;
            // The no-op default lets CopyToClipboard invoke the callback without a null check.
            this.applyResultAction = applyResultAction ?? (_ => { });
            this.isComponentReadOnly = isComponentReadOnly;
            State = CustomPromptState.Initial;
            // Result stays Cancel with no text until an action command replaces it.
            Result = new ControlResult(ControlResultKind.Cancel);
            GenerateCommand = new DelegateCommand(Generate, CanGenerate);
            Output = string.Empty;
            Error = string.Empty;
            StopCommand = new DelegateCommand(Stop, CanStop);
            ProceedCommand = new DelegateCommand(Proceed, CanProceed);
            InsertAboveCommand = new DelegateCommand(InsertAbove, CanDoTextAction);
            InsertBelowCommand = new DelegateCommand(InsertBelow, CanDoTextAction);
            ReplaceCommand = new DelegateCommand(Replace, CanDoTextAction);
            CopyToClipboardCommand = new DelegateCommand(CopyToClipboard, CanCopyToClipboard);
        }
        public virtual async void Generate() {
            // Generate is async void, so exceptions are caught here and shown as the Error state
            // with their message instead of escaping.
            try {
                State = CustomPromptState.Progress;
                Output = string.Empty;
                source = new CancellationTokenSource();
                await service.GenerateAsync(Input, source.Token);
                // Each pass shows the text so far and the number of chunks left. It then waits for
                // the user unless consent was given, and requests the next chunk.
                while(service.IsContinuationRequired) {
                    Output += service.Output;
                    LeftChunksCount = service.LeftChunksCount;
                    if(!IsConsented) {
                        // A TooManyRequests status selects the warning state instead of the plain
                        // pause.
                        State = service.IsChunksQueued ? CustomPromptState.ChunksWarning : CustomPromptState.BetweenChunks;
                        proceeedCompletionSource = new TaskCompletionSource<bool>();
                        await proceeedCompletionSource.Task;
                    }
                    State = CustomPromptState.ChunkProgress;
                    await service.ContinueAsync();
                }
                // These checks are independent, so when several hold, the last true one decides
                // State.
                if(service.IsRestrictedOrFailed) {
                    State = CustomPromptState.Error;
                    Error = service.Error;
                }
                if(service.IsCancelled) {
                    State = CustomPromptState.Result;
                    Error = string.Empty;
                }
                if(service.IsCompleted) {
                    State = CustomPromptState.Result;
                    Output += service.Output;
                    Error = string.Empty;
                }
                // Consent covers one run only, so the next Generate asks again.
                IsConsented = false;
            }
            catch(Exception e) {
                State = CustomPromptState.Error;
                Error = e.Message;
            }
        }
        protected virtual bool CanGenerate() {
            return State != CustomPromptState.Progress && !string.IsNullOrEmpty(Input);
        }
        void Stop() {
            // Cancels the token that the latest Generate passed to the service. A cancellation
            // that arrives during GenerateAsync becomes a cancelled response, and the run ends in
            // the Result state.
            source.Cancel();
        }
        bool CanStop() {
            return State == CustomPromptState.Progress || State == CustomPromptState.ChunkProgress;
        }
        void Proceed() {
            // Resumes the Generate loop waiting at a pause, and does nothing if no pause has been
            // created yet.
            proceeedCompletionSource?.SetResult(true);
        }
        bool CanProceed() {
            return State == CustomPromptState.ChunksWarning || State == CustomPromptState.BetweenChunks;
        }
        void InsertAbove() {
            Result = new ControlResult(ControlResultKind.InsertAbove, Output);
            ResultReady?.Invoke(this, EventArgs.Empty);
        }
        void InsertBelow() {
            Result = new ControlResult(ControlResultKind.InsertBelow, Output);
            ResultReady?.Invoke(this, EventArgs.Empty);
        }
        void Replace() {
            Result = new ControlResult(ControlResultKind.Replace, Output);
            ResultReady?.Invoke(this, EventArgs.Empty);
        }
        void CopyToClipboard() {
            Result = new ControlResult(ControlResultKind.CopyToClipboard, Output);
            // In copy-only mode the host receives the result through ResultReady. Otherwise the
            // result goes straight to the apply callback and the event is not raised.
            if(ControlButtons == CustomAIRequestControlButtons.Copy) {
                ResultReady?.Invoke(this, EventArgs.Empty);
                return;
            }
            applyResultAction(Result);
        }
        bool CanDoTextAction() {
            return CanCopyToClipboard() && !isComponentReadOnly;
        }
        bool CanCopyToClipboard() {
            // BetweenChunks counts here, so partial output can be copied or applied while a
            // request is paused.
            return State == CustomPromptState.Result || State == CustomPromptState.Error || State == CustomPromptState.BetweenChunks;
        }
        void RaiseCommandsCanExecuteChanged() {
            ((DelegateCommand)GenerateCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)StopCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)ProceedCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)InsertAboveCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)InsertBelowCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)ReplaceCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)CopyToClipboardCommand).RaiseCanExecuteChanged();
        }
    }
}
