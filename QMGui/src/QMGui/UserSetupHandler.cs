using System.Text;
using QuestionnaireComponents;


namespace QMGui
{
    /// <summary>
    /// Holds the user's default questionnaire type and culture.
    /// </summary>
    public class UserSetupHandler
    {
        private byte[] m_binData;
        private string defaultQType;
        private string defaultQCulture;

        /// <summary>
        /// The default constructor
        /// </summary>
        public UserSetupHandler()
        {
        }

        /// <summary>
        /// Reads the type and culture from the current user's setup bytes (UTF-8 "type\nculture").
        /// </summary>
        /// <returns>false when there is no user or no setup, leaving the defaults null</returns>
        public bool Load()
        {
            if (QuestionnaireControl.CurrentUser == null || QuestionnaireControl.CurrentUser.UserSetup == null)
                return false;
            m_binData = QuestionnaireControl.CurrentUser.UserSetup;
            string[] setup = Encoding.UTF8.GetString(m_binData).Split('\n');
            defaultQType = setup[0];
            defaultQCulture = setup[1];
            return true;
        }

        /// <returns>false when there is no current user to keep the setup</returns>
        public bool Save()
        {
            if (QuestionnaireControl.CurrentUser == null)
                return false;
            m_binData = Encoding.UTF8.GetBytes(defaultQType + "\n" + defaultQCulture);
            QuestionnaireControl.CurrentUser.UserSetup = m_binData;
            return true;
        }

        public string DefaultQType
        {
            get { return defaultQType; }
            set { defaultQType = value; }
        }

        public string DefaultQCulture
        {
            get { return defaultQCulture; }
            set { defaultQCulture = value; }
        }
    }
}
