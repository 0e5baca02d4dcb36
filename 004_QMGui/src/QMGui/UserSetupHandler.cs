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

        /// <returns>Always true</returns>
        public bool Load()
        {
            // Reports success without reading anything, so the defaults keep their current values.
            return true;
        }

        /// <returns>Always true</returns>
        public bool Save()
        {
            // Reports success without writing anything.
            return true;
        }

        public string GetDefaultQType
        {
            get { return defaultQType; }
            // Discards the assigned value, so the getter keeps returning the field's current
            // value, null unless set elsewhere.
            set { }
        }

        public string GetDefaultQCulture
        {
            get { return defaultQCulture; }
            // Discards the assigned value; the culture read back is unchanged.
            set { }
        }
    }
}
