/*
 * Holds settings shared by the questionnaire views in one lazily created instance: region code,
 * language ID, manufacturer data access, component name, message box caption and save-as-default
 * visibility. Only the caption and visibility raise change notifications, so bindings refresh for
 * those two; the other values are plain stores.
 */
using System;
using System.Windows;


using Privevex.Noah.InternalComponents;
using Privevex.Noah.ExternalComponents;


namespace QuestionnaireModule.ViewModel
{
    public sealed class SharedViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Marked volatile so a thread taking the unlocked null check sees a fully constructed
        /// instance.
        /// </summary>
        private static volatile SharedViewModel _instance;
        private static object syncRoot = new Object();
        private int _regionCode;
        private int _languageID;
        private IManufacturerDataAccess _manufacturerDataAccess;
        private string _MsgBoxCaption;
        private Visibility _SaveAsDefaultVisibility;
        private ComponentName _ComponentName;


        #endregion
        #region Properties
        public static SharedViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check stops two threads that both passed the first check
                        // from each creating an instance.
                        if (_instance == null)
                            _instance = new SharedViewModel();
                    }
                }
                return _instance;
            }
        }
        public int RegionCode
        {
            get => _regionCode;
            set => _regionCode = value;
        }

        public int LanguageID
        {
            get => _languageID;
            set => _languageID = value;
        }

        public IManufacturerDataAccess ManufacturerDataAccess
        {
            get => _manufacturerDataAccess;
            set => _manufacturerDataAccess = value;
        }
        public string MsgBoxCaption
        {
            get => _MsgBoxCaption;
            set
            {
                // An equal value returns early, so no PropertyChanged event fires when the caption
                // is unchanged.
                if (_MsgBoxCaption == value)
                    return;
                _MsgBoxCaption = value;
                OnPropertyChanged("MsgBoxCaption");
            }
        }
        public Visibility SaveAsDefaultVisibility
        {
            get => _SaveAsDefaultVisibility;
            set
            {
                if (_SaveAsDefaultVisibility == value)
                    return;
                _SaveAsDefaultVisibility = value;
                OnPropertyChanged("SaveAsDefaultVisibility");
            }
        }
        public ComponentName ComponentName
        {
            get => _ComponentName;
            set => _ComponentName = value;
        }
        #endregion
        #region ctor
        /// <summary>
        /// The constructor is public, so new SharedViewModel() creates an instance whose state is
        /// separate from Instance.
        /// </summary>
        public SharedViewModel()
        {

        }
        #endregion
    }
}
