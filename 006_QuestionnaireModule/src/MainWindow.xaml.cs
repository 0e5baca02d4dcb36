using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Public field, not set in this constructor.
        /// </summary>
        public QuestionnaireControl ctrl;

        public MainWindow()
        {
            InitializeComponent();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
        }

        /// <summary>
        /// Handlers return true unconditionally.
        /// </summary>
        private bool QCtrl_UserClickedReadOnlyQuestionnaireForEdit(object sender, EventArgs args)
        {
            return true;
        }

        private bool QCtrl_AcceleratorN(object sender, EventArgs args)
        {
            return true;
        }

        private bool QCtrl_AcceleratorP(object sender, EventArgs args)
        {
            return true;
        }

        private bool QCtrl_AcceleratorS(object sender, EventArgs args)
        {
            return true;
        }

        private void OnHelpCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void CanHelpCommandExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Wired to Closing in XAML; currently never cancels the close.
        /// </summary>
        public void MainWindowClosing(object sender, CancelEventArgs e)
        {
        }

        private void ControlsErrorHandler(object sender, EventArgs eventArgs)
        {
        }
    }
}
