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
        /// The arguments are currently not used; this constructor behaves like the parameterless
        /// one.
        /// </summary>
        public NewCopyEditAction(QuestionnaireNoahActionModelMode actionMode,
                                 bool editOldActionsAllowed, int actionModuleID, bool isCurrentUser)
        {
            InitializeComponent();
        }

        #endregion'Constructor'

        #region'Events'

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Each option records its flag before setting DialogResult. Setting DialogResult on a
        /// modal window closes it, so the later Close call is redundant there.
        /// </summary>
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

        /// <summary>
        /// Running an empty delegate at Render priority makes Loaded wait until the pending layout
        /// and render work has been processed.
        /// </summary>
        private void NewCopyEditAction_OnLoaded(object sender, RoutedEventArgs e)
        {
            Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }

        #endregion'Events'
    }
}
