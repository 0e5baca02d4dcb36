/*
 * A user record in one of two shapes: name, initials and setup bytes, or a numeric ID with
 * initials. Each constructor fills only its own fields, so the rest stay null or 0.
 */
namespace QuestionnaireComponents
{
    public class QuestionnaireNoahUser
    {
        string _UserName;
        string _Initials;
        byte[] _UserSetup;

        /// <summary>
        /// The setup array is stored as given, so changes the caller makes to it afterwards show
        /// through UserSetup.
        /// </summary>
        public QuestionnaireNoahUser(string UserName, string Initials, byte[] UserSetup) { this._UserName = UserName; this._Initials = Initials; this._UserSetup = UserSetup; }
        public QuestionnaireNoahUser(int ID, string Initials) { this.ID = ID; this._Initials = Initials; }
        /// <summary>
        /// A user known by name only (e.g. the staff member a record is filed under).
        /// </summary>
        public static QuestionnaireNoahUser CreateFromName(string UserName) { return new QuestionnaireNoahUser(UserName, null, null); }

        public int ID { get; set; }

        public string UserName { get { return _UserName; } set { this._UserName = value; } }
        public string Initials { get { return _Initials; } set { this._Initials = value; } }
        public byte[] UserSetup { get { return _UserSetup; } set { _UserSetup = value; } }
    }
}
