/*
 * View model for one stored questionnaire record, built from a host action, from another model, or
 * from bare ids. It raises PropertyChanged for Mode, IsActionSelected, Type and TypeText, so a UI
 * or another model can follow those four. ModeChanged and TypeChanged let one model mirror
 * another's Mode or Type when subscribed to its event. A private Loading flag decides whether
 * setting Type also recomputes TypeText, and the constructors set it before assigning Type.
 */
using System;
using System.ComponentModel;

using Noah = Privevex.Noah.Modules;
using NMain = Privevex.Noah;

namespace QuestionnaireComponents
{
    public class QuestionnaireNoahActionModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }


        /// <summary>
        /// Handler for another model's PropertyChanged. It copies Mode only for "Mode" events. The
        /// sender must be a QuestionnaireNoahActionModel or the cast throws. The assignment raises
        /// this model's own "Mode" event, so changes pass further down a chain of subscribers.
        /// </summary>
        public void ModeChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Mode")
            {
                this.Mode = ((QuestionnaireNoahActionModel)sender).Mode;
            }
        }

        public void StateChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "State")
            {
            }
        }

        /// <summary>
        /// Same pattern as ModeChanged for Type. Assigning Type here also recomputes TypeText
        /// unless this model is still Loading.
        /// </summary>
        public void TypeChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Type")
            {
                this.Type = ((QuestionnaireNoahActionModel)sender).Type;
            }
        }

        public void PublicBlobChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "PublicBlob")
            {
            }
        }

        public void PrivateBlobChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "PrivateBlob")
            {
            }
        }
        private bool _IsDirty;
        private int _ID;
        private DateTime _CreateDate;
        private int _ModuleId;
        private string _UserInitials;
        private DateTime _LastModifiedDate;
        private QuestionnaireNoahActionModelMode _Mode;
        private bool _IsActionSelected;
        private QuestionnaireNoahActionModelType _Type;
        /// <summary>
        /// While true, the Type setter leaves TypeText alone so a constructor can set it itself.
        /// The host-action constructor resets it to false at its end. The id constructors leave it
        /// true, so later Type changes on those models keep their old TypeText.
        /// </summary>
        private bool Loading = false;
        private string _TypeText;
        private string _description;
        private short _deviceType;
        private short _dataTypeCode;
        private short _formatCodeStd;
        private short _formatCodePriv;
        private DateTime _actionGroup;
        private int[] _referencedActions;
        private object _privateData;
        private object _publicData;


        bool _ErrorParsingPublicBlob;
        bool? _SaveAttemptWasSuccess;
        public Nullable<bool> SaveAttemptWasSuccess
        {
            get { return _SaveAttemptWasSuccess; }
            set { _SaveAttemptWasSuccess = value; }
        }
        public bool ErrorParsingPublicBlob
        {
            // Read-once flag: a read that finds it set returns true and clears it, so a second
            // read returns false until something sets it again.
            get
            {
                if(_ErrorParsingPublicBlob == true)
                {
                    _ErrorParsingPublicBlob = false;
                    return true;
                }

                return false;
            }
            set { _ErrorParsingPublicBlob = value; }
        }


        public bool IsDirty
        {
            get { return _IsDirty; }
            set{_IsDirty = value;}
        }

        public void SetNotDirty()
        {
            IsDirty = false;
        }

        /// <summary>
        /// ID, ModuleId and UserInitials have private setters, so only the constructors and
        /// UpdateNoahActionModel change them.
        /// </summary>
        public int ID { get { return _ID; } private set { this._ID = value; } }
        public DateTime CreateDate { get { return _CreateDate; } set { this._CreateDate = value; } }
        public int ModuleId { get { return _ModuleId; } private set { this._ModuleId = value; } }
        public string UserInitials { get { return _UserInitials; } private set { this._UserInitials = value; } }
        public DateTime LastModifiedDate { get { return _LastModifiedDate; } set { this._LastModifiedDate = value; } }

        /// <summary>
        /// Raises "Mode" on every set, even when the value does not change.
        /// </summary>
        public QuestionnaireNoahActionModelMode Mode { get { return this._Mode; } set { this._Mode = value; OnPropertyChanged("Mode"); } }
        public bool IsActionSelected
        {
            get
            {
                return _IsActionSelected;
            }
            set
            {
                _IsActionSelected = value;
                this.OnPropertyChanged("IsActionSelected");
            }
        }
        public QuestionnaireNoahActionModelType Type
        {
            get
            { return _Type; }
            set
            {
                _Type = value;
                this.OnPropertyChanged("Type");
                // Setting Type raises "Type" and then, when not loading, "TypeText" via the mapped
                // name. For example, setting IOIHA gives TypeText "IOI-HA".
                if (Loading == false)
                { this.TypeText = GetQuestionnaireTextFromType(value); }
            }
        }
        public string TypeText
        {
            get { return _TypeText; }
            internal set
            {
                _TypeText = value;
                this.OnPropertyChanged("TypeText");
            }
        }

        public string Description { get { return _description; } set { _description = value; } }
        public short DeviceType { get { return _deviceType; } set { _deviceType = value; } }
        public short DataTypeCode { get { return _dataTypeCode; } set { _dataTypeCode = value; } }
        public short FormatCodeStd { get { return _formatCodeStd; } set { _formatCodeStd = value; } }
        public short FormatCodePriv { get { return _formatCodePriv; } set { _formatCodePriv = value; } }
        public DateTime ActionGroup { get { return _actionGroup; } set { _actionGroup = value; } }
        public int[] ReferencedActions { get { return _referencedActions; } set { _referencedActions = value; } }
        public object PrivateData { get { return _privateData; } set { _privateData = value; } }
        public object PublicData { get { return _publicData; } set { _publicData = value; } }

        // The record as the host files it (Privevex.Noah.Modules.Action).
        public int ActionID { get; set; }
        public int ManufacturerID { get; set; }
        public int GroupID { get; set; }
        public QuestionnaireNoahUser GroupUser { get; set; }
        public DateTime TimeStamp { get; set; }
        public string ObjectID { get; set; }
        public int ObjectIDType { get; set; }
        public QuestionnaireActionCompleteness Completeness { get; set; }
        public int Version { get; set; }
        public int MethodID { get; set; }
        public int Modality { get; set; }
        public string Comment { get; set; }
        public string Title { get; set; }
        public bool ForceReadOnly { get; set; }
        public string Attributes { get; set; }
        private string _Caption;
        /// <summary>
        /// The list's text of the record; until set, its attributes.
        /// </summary>
        public string Caption { get { return _Caption ?? Attributes; } set { _Caption = value; } }
        /// <summary>
        /// The description and date asked for when saving: the record's comment and time stamp.
        /// </summary>
        public string ModelDescription { get { return Comment; } set { Comment = value; } }
        /// <summary>
        /// Alias for TimeStamp: writing either one changes both.
        /// </summary>
        public DateTime ModelCreateDate { get { return TimeStamp; } set { TimeStamp = value; } }

        public QuestionnaireNoahActionModel()
        { }

        /// <summary>
        /// Copy constructor. Loading is copied before Type, so a non-loading source makes the Type
        /// setter compute TypeText, which the next line then overwrites with the source's text. The
        /// host-record properties (ActionID through Attributes), Caption, Mode, IsActionSelected,
        /// IsDirty and the save/error flags are not copied and keep their defaults.
        /// </summary>
        public QuestionnaireNoahActionModel(QuestionnaireNoahActionModel src)
        {
            this.UserInitials = src.UserInitials;
            this.Loading = src.Loading;
            this.ModuleId = src.ModuleId;
            this.CreateDate = src.CreateDate;
            this.ID = src.ID;
            this.LastModifiedDate = src.LastModifiedDate;

            this.Type = src.Type;
            this.TypeText = src.TypeText;

            this.Description = src.Description;
            this.DeviceType = src.DeviceType;
            this.DataTypeCode = src.DataTypeCode;
            this.FormatCodeStd = src.FormatCodeStd;
            this.FormatCodePriv = src.FormatCodePriv;
            this.ActionGroup = src.ActionGroup;
            // ReferencedActions gets its own array, but PrivateData and PublicData share the same
            // object references with the source.
            this.ReferencedActions = CopyInt(src.ReferencedActions);
            this.PrivateData = src.PrivateData;
            this.PublicData = src.PublicData;


        }

        /// <summary>
        /// Same as the copy constructor, except that ModuleId comes from the argument instead of
        /// the source.
        /// </summary>
        public QuestionnaireNoahActionModel(QuestionnaireNoahActionModel src, int moduleID)
        {
            this.UserInitials = src.UserInitials;
            this.Loading = src.Loading;
            this.ModuleId = moduleID;
            this.CreateDate = src.CreateDate;
            this.ID = src.ID;
            this.LastModifiedDate = src.LastModifiedDate;

            this.Type = src.Type;
            this.TypeText = src.TypeText;

            this.Description = src.Description;
            this.DeviceType = src.DeviceType;
            this.DataTypeCode = src.DataTypeCode;
            this.FormatCodeStd = src.FormatCodeStd;
            this.FormatCodePriv = src.FormatCodePriv;
            this.ActionGroup = src.ActionGroup;
            this.ReferencedActions = CopyInt(src.ReferencedActions);
            this.PrivateData = src.PrivateData;
            this.PublicData = src.PublicData;


        }


        public QuestionnaireNoahActionModel(Noah.Action src)
        {
            this.UserInitials ="";

            // Setting Loading first keeps the Type setter from computing TypeText while the record
            // is mapped. TypeText is set explicitly below.
            this.Loading = true;
            this.ModuleId = src.ModuleId;
            this.CreateDate = src.InternalCreateDate;
            this.ID = src.ActionId;
            this.LastModifiedDate = src.LastModifiedDate;

            // A type code with no matching enum member falls back to the zero member, labelled
            // "COSI".
            if (Enum.IsDefined(typeof(QuestionnaireNoahActionModelType), src.Type) == true)
            {
                this.Type = (QuestionnaireNoahActionModelType)src.Type;
                this.TypeText = GetQuestionnaireTextFromType((QuestionnaireNoahActionModelType)src.Type);
            }

            else
            {
                this.Type = 0;
                this.TypeText = "COSI";

            }

            this.Description = src.Description;
            // The host's codes are cast to short to fit these fields.
            this.DeviceType = (short)src.DeviceType;
            this.DataTypeCode = (short)src.DataType;
            this.FormatCodeStd = (short)src.StandardFormatCode;
            this.FormatCodePriv = (short)src.PrivateFormatCode;
            this.ActionGroup = src.ActionGroup;
            // The referenced ids are copied into a new array. The private and public data objects
            // are kept by reference.
            this.ReferencedActions = CopyInt(src.ReferencedActions);
            this.PrivateData = src.PrivateData;
            this.PublicData = src.PublicData;

            this.Loading = false;
        }


        /// <summary>
        /// Leaves Type at its default, TypeText null and Loading true, so later Type sets do not
        /// fill TypeText.
        /// </summary>
        public QuestionnaireNoahActionModel(int id, DateTime createdate, int moduleid, string userinitials)
        {
            this.UserInitials = userinitials;
            this.Loading = true;
            this.ModuleId = moduleid;
            this.CreateDate = createdate;
            this.ID = id;
        }

        /// <summary>
        /// Loading stays true after this constructor, so TypeText keeps the text computed here even
        /// if Type is later changed.
        /// </summary>
        public QuestionnaireNoahActionModel(int id, DateTime createdate, int moduleid, string userinitials, QuestionnaireNoahActionModelType type)
        {
            this.UserInitials =userinitials;
            this.Loading = true;
            this.ModuleId = moduleid;
            this.CreateDate = createdate;
            this.ID = id;

            if (type != null)
            {
                this.Type = type;
                this.TypeText = GetQuestionnaireTextFromType(type);
            }

            else
            {
                this.Type = 0;
                this.TypeText = GetQuestionnaireTextFromType(0);

            }


        }

        /// <summary>
        /// Re-keys an existing model. It does not touch Loading, Type or the data fields.
        /// LastModifiedDate is reset to DateTime.MinValue.
        /// </summary>
        public void UpdateNoahActionModel(int id, DateTime createdate, int moduleid, string userinitials)
        {
            this.UserInitials = userinitials;
            this.ModuleId = moduleid;
            this.CreateDate = createdate;
            this.ID = id;
            this.LastModifiedDate = new DateTime();
        }

        internal static String APHABText;
        internal static String COSIText;
        internal static String IOIHAText;

        private string GetQuestionnaireTextFromType(QuestionnaireNoahActionModelType qt)
        {

            // Display name per questionnaire type. IOIHA gains a hyphen, and any value not listed
            // maps to "NONE".
            switch (qt)
            {
                case QuestionnaireNoahActionModelType.APHAB:
                    return "APHAB";

                case QuestionnaireNoahActionModelType.COSI:
                    return "COSI";

                case QuestionnaireNoahActionModelType.IOIHA:
                    return "IOI-HA";
                default:
                    return "NONE";
            }
        }

        byte[] CopyBytes(byte[] Src)
        {
            if (Src == null)
            { return null; }
            byte[] copy = new byte[Src.Length];

            Array.Copy(Src, copy, Src.Length);

            return copy;
        }
        /// <summary>
        /// Returns null for null. Otherwise it returns a new array of the same length, so later
        /// edits to the source array do not show in this model.
        /// </summary>
        int[] CopyInt(int[] Src)
        {
            if (Src == null)
            { return null; }

            int[] copy = new int[Src.Length];

            Array.Copy(Src, copy, Src.Length);
            return copy;
        }

    }
}
