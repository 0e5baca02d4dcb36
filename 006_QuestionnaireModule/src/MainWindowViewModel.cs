using QuestionnaireModule.ViewModel;

namespace QuestionnaireModule
{
    public class MainWindowViewModel : ViewModelBase
    {
        public enum QMConnectRes
        {
            Ok,
            Error,
            Timeout,
            WrongAdapterVersion
        }
    }
}
