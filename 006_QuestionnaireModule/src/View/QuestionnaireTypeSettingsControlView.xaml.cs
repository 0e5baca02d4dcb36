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
        /// Settings view. Its XAML declares no content, so only an empty control is created.
        /// </summary>
        public QuestionnaireTypeSettingsControlView()
        {
            InitializeComponent();
        }
    }
}
