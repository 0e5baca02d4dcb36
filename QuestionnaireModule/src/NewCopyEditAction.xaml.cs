/*
 * Modal window in which the user picks New, Copy, Copy-trans or Edit for a questionnaire. Each
 * button sets its own flag and DialogResult true, while Cancel sets it false, so the caller reads
 * the flags after ShowDialog. The parameterised constructor replaces the caption and enables Copy
 * and Edit from the record's mode and edit rights.
 */
using QuestionnaireComponents;
using System;
using System.Windows;
using System.Windows.Threading;

namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for NewCopyEditAction.xaml
    /// </summary>
    public partial class NewCopyEditAction : Window
    {
        #region'Fields'

        // Create a place holder
        private static System.Action EmptyDelegate = delegate ()
        { };

        #endregion'Fields'

        #region'Public Properties'

        /// <summary>
        /// At most one of these flags becomes true, because each button closes the window as soon
        /// as it sets its flag.
        /// </summary>
        public bool NewButtonClick { get; private set; }

        public bool CopyButtonClick { get; private set; }

        public bool CopyTransButtonClick { get; private set; }

        public bool EditButtonClick { get; private set; }

        #endregion'Public  Properties'

        #region'Constructor'

        public NewCopyEditAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// New is always offered. A saved record can be copied; it can be edited when it is not
        /// read-only, this module wrote it, and editing older records is allowed or the current
        /// user wrote it.
        /// </summary>
        public NewCopyEditAction(QuestionnaireNoahActionModelMode actionMode,
                                 bool editOldActionsAllowed, int actionModuleID, bool isCurrentUser)
        {
            InitializeComponent();
            // Replaces whatever caption the XAML defines.
            tbCaption.Text = "This questionnaire is read-only. What would you like to do?";
            CopyButton.IsEnabled = actionMode != QuestionnaireNoahActionModelMode.New;
            // For example, a non-read-only record that this module handles, with
            // editOldActionsAllowed false but isCurrentUser true, enables Edit; if both are false,
            // Edit stays disabled.
            EditButton.IsEnabled = actionMode != QuestionnaireNoahActionModelMode.ReadOnly && Utility.ActionHandledByModule(actionModuleID) && (editOldActionsAllowed || isCurrentUser);
        }

        #endregion'Constructor'

        #region'Events'

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult throws unless the window was opened with ShowDialog.
            DialogResult = false;
            Close();
        }

        private void NewButton_OnClick(object sender, RoutedEventArgs e)
        {
            NewButtonClick = true;
            DialogResult = true;
            Close();
        }

        private void CopyButton_OnClick(object sender, RoutedEventArgs e)
        {
            CopyButtonClick = true;
            DialogResult = true;
            Close();
        }

        private void CopyTransButton_OnClick(object sender, RoutedEventArgs e)
        {
            CopyTransButtonClick = true;
            DialogResult = true;
            Close();
        }

        private void EditButton_OnClick(object sender, RoutedEventArgs e)
        {
            EditButtonClick = true;
            DialogResult = true;
            Close();
        }

        private void NewCopyEditAction_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Invoking an empty delegate synchronously at Render priority returns only after
            // pending work at that priority and above has run, so the window is drawn before
            // Loaded finishes.
            Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }

        #endregion'Events'
    }
}
