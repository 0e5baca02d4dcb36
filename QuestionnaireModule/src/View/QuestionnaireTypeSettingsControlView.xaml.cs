using System.Windows;
using System.Windows.Controls;

namespace QuestionnaireModule.View
{
    /// <summary>
    /// Interaction logic for QuestionnaireTypeSettingsControlView.xaml
    /// </summary>
    public partial class QuestionnaireTypeSettingsControlView : UserControl
    {
        /// <summary>
        /// Settings view: the options of the QuestionnaireConfigurationData it is given as DataContext.
        /// </summary>
        public QuestionnaireTypeSettingsControlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the window holding the view with a positive result (Cancel closes it without).
        /// </summary>
        private void OnOK_Clicked(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).DialogResult = true;
        }
    }
}
