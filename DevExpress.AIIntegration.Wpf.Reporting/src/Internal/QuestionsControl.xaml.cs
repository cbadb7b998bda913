/*
 * Shows one clarification question and turns the user's input into a string Answer. Setting
 * Question runs ApplyQuestionState, which shows the control only when there is a question. It
 * offers a choice list with the first item preselected when the question has choices, and a
 * free-text box otherwise. The constructor wires selection and text change events, and these,
 * along with ApplyQuestionState itself, all go through UpdateAnswer, which reads whichever input
 * is visible. Answer raises PropertyChanged and asks WPF to requery commands, so anything bound to
 * SubmitCommand can re-evaluate CanExecute.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.AIIntegration.Reporting;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal
{
    public partial class QuestionsControl : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty QuestionProperty = DependencyProperty.Register("Question", typeof(PromptClarificationQuestion), typeof(QuestionsControl), new PropertyMetadata(null, OnQuestionChanged));
        public static readonly DependencyProperty SubmitCommandProperty = DependencyProperty.Register("SubmitCommand", typeof(ICommand), typeof(QuestionsControl), new PropertyMetadata(null));
        /// <summary>
        /// Stays null until the first UpdateAnswer, because the Question change callback does not
        /// run while Question keeps its default null.
        /// </summary>
        private string answer;
        public QuestionsControl()
        {
            InitializeComponent();
            PART_Choices.SelectedIndexChanged += OnChoicesSelectionChanged;
            PART_AnswerText.EditValueChanged += OnAnswerTextChanged;
        }
        public PromptClarificationQuestion Question
        {
            get { return (PromptClarificationQuestion)GetValue(QuestionProperty); }
            set { SetValue(QuestionProperty, value); }
        }
        public ICommand SubmitCommand
        {
            get { return (ICommand)GetValue(SubmitCommandProperty); }
            set { SetValue(SubmitCommandProperty, value); }
        }
        public string Answer
        {
            get { return answer; }
            private set
            {
                if(answer == value)
                    return;
                answer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Answer"));
                CommandManager.InvalidateRequerySuggested();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        static void OnQuestionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuestionsControl)d).ApplyQuestionState();
        }
        void ApplyQuestionState()
        {
            var hasQuestion = Question != null;
            // Null propagation gives false when Question or Choices is null, since a lifted
            // comparison with null is false.
            var hasChoices = Question?.Choices?.Count > 0;
            PART_Root.Visibility = hasQuestion ? Visibility.Visible : Visibility.Collapsed;
            PART_QuestionText.Text = Question?.Text ?? string.Empty;
            PART_ChoicesContainer.Visibility = hasChoices ? Visibility.Visible : Visibility.Collapsed;
            PART_Choices.ItemsSource = hasChoices ? Question.Choices : null;
            PART_Choices.SelectedItem = hasChoices ? Question.Choices.FirstOrDefault() : null;
            PART_AnswerTextContainer.Visibility = (hasQuestion && !hasChoices) ? Visibility.Visible : Visibility.Collapsed;
            // Clearing the text stops an answer typed for the previous question from carrying over
            // to the new one.
            PART_AnswerText.EditValue = string.Empty;
            UpdateAnswer();
        }
        void OnChoicesSelectionChanged(object sender, RoutedEventArgs e)
        {
            UpdateAnswer();
        }
        void OnAnswerTextChanged(object sender, EditValueChangedEventArgs e)
        {
            UpdateAnswer();
        }
        void UpdateAnswer()
        {
            Answer = GetCurrentAnswer();
        }
        string GetCurrentAnswer()
        {
            // The choice container's visibility decides the source. A selected item that is not a
            // string, or no selection, gives a null answer.
            if(PART_ChoicesContainer.Visibility == Visibility.Visible)
                return PART_Choices.SelectedItem as string;
            // A null EditValue gives a null Answer rather than an empty string.
            return PART_AnswerText.EditValue?.ToString();
        }
    }
}
