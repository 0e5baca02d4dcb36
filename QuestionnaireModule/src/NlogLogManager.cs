using NLog;

namespace QuestionnaireModule
{
    /// <summary>
    /// The module's log, written through NLog (App.InitLogging sets its target).
    /// </summary>
    public class NlogLogManager
    {
        public static readonly NlogLogManager Instance = new NlogLogManager();

        private readonly Logger _Logger = LogManager.GetLogger("QuestionnaireModule");

        public void Info(string message) { _Logger.Info(message); }
        public void Debug(string message) { _Logger.Debug(message); }
        public void Warn(string message) { _Logger.Warn(message); }
        public void Error(string message) { _Logger.Error(message); }
    }
}
