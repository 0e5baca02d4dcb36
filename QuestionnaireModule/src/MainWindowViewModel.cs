using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using QuestionnaireComponents;
using QuestionnaireModule.View;
using QuestionnaireModule.ViewModel;

namespace QuestionnaireModule
{
    /// <summary>
    /// The main window's state and commands: the host connection, the patient's records, the record
    /// open in the questionnaire control, and the settings. The methods that show dialogs are kept
    /// apart from the rules they apply.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        public enum QMConnectRes
        {
            Ok,
            Error,
            Timeout,
            WrongAdapterVersion
        }

        /// <summary>
        /// A command running a method of this view model.
        /// </summary>
        private class RelayCommand : ICommand
        {
            private readonly Action<object> _Execute;
            public RelayCommand(Action<object> execute) { _Execute = execute; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter) { _Execute(parameter); }
        }

        public readonly ModuleApiModel Model;

        /// <summary>
        /// The WinForms questionnaire control of the main window (null without a window).
        /// </summary>
        public QMGui.QuestionnaireControl Control;

        private ObservableCollection<QuestionnaireNoahActionModel> _NoahActions;
        private QuestionnaireNoahActionModel _SelectedAction;
        private ViewType _SelectedView;
        private int _LanguageID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

        public ICommand AddActionCommand { get; private set; }
        public ICommand SaveActionCommand { get; private set; }
        public ICommand DuplicateActionCommand { get; private set; }
        public ICommand DeleteActionCommand { get; private set; }
        public ICommand PrintActionCommand { get; private set; }
        public ICommand SettingsCommand { get; private set; }
        public ICommand MixedViewCommand { get; private set; }
        public ICommand DetailViewCommand { get; private set; }

        public MainWindowViewModel()
        {
            Model = new ModuleApiModel(AcceptToDisconnect, CanSwitchPatient, OnModuleApiEvent);
            AddActionCommand = new RelayCommand(p => AddAction(p as Questionnaire));
            SaveActionCommand = new RelayCommand(SaveActionCommandExecute);
            DuplicateActionCommand = new RelayCommand(p => DuplicateAction(SelectedAction));
            DeleteActionCommand = new RelayCommand(p => DeleteActionCommandExecute());
            PrintActionCommand = new RelayCommand(p => Control.Print());
            SettingsCommand = new RelayCommand(p => SettingsCommandExecute());
            MixedViewCommand = new RelayCommand(p => SelectedView = (ViewType)p);
            DetailViewCommand = new RelayCommand(p => SelectedView = (ViewType)p);
        }

        #region Properties
        public ObservableCollection<QuestionnaireNoahActionModel> NoahActions
        {
            get { return _NoahActions; }
            set { _NoahActions = value; OnPropertyChanged("NoahActions"); }
        }

        /// <summary>
        /// The record chosen in the list; it opens read-only in the questionnaire control.
        /// </summary>
        public QuestionnaireNoahActionModel SelectedAction
        {
            get { return _SelectedAction; }
            set
            {
                if (_SelectedAction == value)
                    return;
                _SelectedAction = value;
                OnPropertyChanged("SelectedAction");
                if (value != null && Control != null)
                {
                    value.Type = Utility.GetQuestionnaireType(value.ActionID, value.PublicData as byte[]);
                    value.Mode = QuestionnaireNoahActionModelMode.ReadOnly;
                    Open(value);
                }
            }
        }

        /// <summary>
        /// The record open in the questionnaire control: the selected one, or a new one or copy not
        /// saved yet.
        /// </summary>
        public QuestionnaireNoahActionModel CurrentAction { get; private set; }

        public ViewType SelectedView
        {
            get { return _SelectedView; }
            set { _SelectedView = value; OnPropertyChanged("SelectedView"); }
        }

        /// <summary>
        /// The module's language; the questionnaire control follows it.
        /// </summary>
        public int LanguageID
        {
            get { return _LanguageID; }
            set
            {
                _LanguageID = value;
                OnPropertyChanged("LanguageID");
                if (Control != null)
                    QMGui.QuestionnaireControl.LanguageID = value;
            }
        }

        public int RegionCode
        {
            get { return Model.RegionID; }
        }
        #endregion

        #region Connection and settings
        /// <summary>
        /// Connects to the host; when connected, loads the settings and lists the patient's records.
        /// </summary>
        public QMConnectRes Connect()
        {
            QMConnectRes res = Model.NoahConnect();
            if (res != QMConnectRes.Ok)
                return res;

            LoadSettings();
            QMGui.QuestionnaireControl.CurrentUser = Model.GetCurrentUser();
            SetCurrentPatient();
            NoahActions = Model.GetQuestionnaireActions(0);
            return res;
        }

        /// <summary>
        /// The host's current patient, whom the add-ins and printing show.
        /// </summary>
        private void SetCurrentPatient()
        {
            Privevex.Noah.InternalComponents.Patient patient = Model.GetCurrentPatient();
            QMGui.QuestionnaireControl.CurrentPatient = new QMGui.QMGuiPatient { FirstName = patient.FirstName, LastName = patient.LastName, BirthDate = patient.BirthDate };
        }

        /// <summary>
        /// The settings stored in the host's manufacturer data; a setting never stored stays null.
        /// </summary>
        public void LoadSettings()
        {
            QuestionnaireConfigurationData settings = new QuestionnaireConfigurationData();
            byte[] data = Model.GetData(Utility.ManufacturerID, settings.Key);
            if (data != null)
                settings.Load(data);
            QuestionnaireConfigurationData.Instance = settings;
        }

        /// <summary>
        /// Takes the changed values onto the settings in use (whose subscribers stay attached) and
        /// stores them in the host's manufacturer data.
        /// </summary>
        public void SaveSettings(QuestionnaireConfigurationData changed)
        {
            QuestionnaireConfigurationData.Instance.Load(changed.Save());
            Model.PutData(Utility.ManufacturerID, changed.Key, QuestionnaireConfigurationData.Instance.Save());
        }

        /// <summary>
        /// The types the New menu offers: those the settings do not hide (a setting never stored
        /// shows its type), each with the languages of its installed definition.
        /// </summary>
        public List<Questionnaire> GetNewMenuQuestionnaires()
        {
            QuestionnaireConfigurationData s = QuestionnaireConfigurationData.Instance;
            List<Questionnaire> list = new List<Questionnaire>();
            if (s.ShowAPHABInNewMenu != false)
                list.Add(new Questionnaire { type = QuestionnaireNoahActionModelType.APHAB });
            if (s.ShowCOSIInNewMenu != false)
                list.Add(new Questionnaire { type = QuestionnaireNoahActionModelType.COSI });
            if (s.ShowIOIHAInNewMenu != false)
                list.Add(new Questionnaire { type = QuestionnaireNoahActionModelType.IOIHA });

            foreach (Questionnaire q in list)
            {
                q.lcid = new List<int>();
                if (QMGui.QuestionnaireControl.GetQuestionnaireTypes == null)
                    continue;
                foreach (QMGui.QuestionnaireDefinition d in QMGui.QuestionnaireControl.GetQuestionnaireTypes.Values)
                {
                    QuestionnaireNoahActionModelType t;
                    // A definition's languages are its language folders, named in English ("German"):
                    // each stands for its language's main culture, the default language first.
                    if (Enum.TryParse(d.TypeId, true, out t) && t == q.type && d.SupportedLanguages != null)
                        q.lcid.AddRange(d.SupportedLanguages.Cast<string>().Prepend(d.DefaultLanguage).Select(l => CultureInfo.CreateSpecificCulture(CultureInfo.GetCultures(CultureTypes.NeutralCultures).First(c => c.EnglishName == l).Name).LCID));
                }
            }
            return list;
        }
        #endregion

        #region Records
        private void Open(QuestionnaireNoahActionModel action)
        {
            CurrentAction = action;
            // The module's language when the definition has it (or names none), else its first one.
            Questionnaire q = GetNewMenuQuestionnaires().FirstOrDefault(x => x.type == action.Type);
            int lcid = q == null || q.lcid.Count == 0 || q.lcid.Contains(LanguageID) ? LanguageID : q.lcid[0];
            Control.NewQuestionnaire(action.Type, lcid, action);
        }

        /// <summary>
        /// Opens a new record of the chosen type (none chosen: the open record's type when the New
        /// menu has it, else the menu's first type).
        /// </summary>
        public void AddAction(Questionnaire questionnaire)
        {
            List<Questionnaire> menu = GetNewMenuQuestionnaires();
            if (questionnaire == null)
                questionnaire = menu.FirstOrDefault(x => CurrentAction != null && x.type == CurrentAction.Type) ?? menu.FirstOrDefault();
            if (questionnaire == null || !menu.Any(x => x.type == questionnaire.type))
                return;
            Open(NewAction(questionnaire.type, null));
        }

        /// <summary>
        /// A new record of this module (Modality 4, the module id as method, a fresh object id),
        /// holding the given answers.
        /// </summary>
        private QuestionnaireNoahActionModel NewAction(QuestionnaireNoahActionModelType type, object publicData)
        {
            QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel { Type = type, Mode = QuestionnaireNoahActionModelMode.New, ObjectID = Guid.NewGuid().ToString(), Modality = 4, MethodID = Utility.ModuleID, TimeStamp = DateTime.Now, PublicData = publicData };
            action.Title = action.TypeText;
            return action;
        }

        /// <summary>
        /// Opens a copy of the record, to be saved as a new one.
        /// </summary>
        public void DuplicateAction(QuestionnaireNoahActionModel action)
        {
            if (action != null)
                Open(NewAction(action.Type, action.PublicData));
        }

        /// <summary>
        /// The read-only record was clicked for editing: asks whether to start a new one, copy it or
        /// edit it (offered when the host lets the user change it).
        /// </summary>
        public bool EditOrCopy(Window owner)
        {
            QuestionnaireNoahActionModel action = CurrentAction;
            if (action == null)
                return false;
            NewCopyEditAction dlg = new NewCopyEditAction(action.ForceReadOnly ? QuestionnaireNoahActionModelMode.ReadOnly : QuestionnaireNoahActionModelMode.Edit, Model.EditOldActionsAllowed(), action.MethodID, action.GroupID == Model.GetCurrentUser().ID) { Owner = owner };
            if (dlg.ShowDialog() != true)
                return false;

            if (dlg.EditButtonClick && Model.CanUpdateAction(action))
            {
                action.Mode = QuestionnaireNoahActionModelMode.Edit;
                Control.SetQuestionnaireStatusEdit();
            }
            else if (dlg.NewButtonClick)
                AddAction(null);
            else if (dlg.CopyButtonClick || dlg.CopyTransButtonClick)
                DuplicateAction(action);
            return true;
        }

        /// <summary>
        /// A record may be saved when it is not read-only and the host lets it be changed.
        /// </summary>
        public bool CanSave(QuestionnaireNoahActionModel action)
        {
            return action.Mode != QuestionnaireNoahActionModelMode.ReadOnly && !action.ForceReadOnly && Model.CanUpdateAction(action);
        }

        /// <summary>
        /// Without a record (the Save button or key) the open record is saved; a record handed over
        /// when the list's selection leaves it is saved only when it has unsaved answers.
        /// </summary>
        private void SaveActionCommandExecute(object parameter)
        {
            QuestionnaireNoahActionModel action = parameter as QuestionnaireNoahActionModel;
            if (action == null ? CurrentAction != null : action.IsDirty && CanSave(action))
                AskAndSave(action ?? CurrentAction);
        }

        /// <summary>
        /// Asks for the description and date, then saves. False when the user cancels.
        /// </summary>
        public bool AskAndSave(QuestionnaireNoahActionModel action)
        {
            if (!CanSave(action))
            {
                Utility.ShowErrorMsgBox("SaveRefused");
                return true;
            }
            SaveDescription dlg = new SaveDescription(LanguageID, action) { Owner = Application.Current.MainWindow };
            if (dlg.ShowDialog() == true)
                SaveAction(action, dlg.Description, dlg.CreateDate.Value);
            else if (dlg.DiscardPressed)
                action.SetNotDirty();
            else
                return false;
            return true;
        }

        /// <summary>
        /// Has the control hand the answers' XML to the record, stores it in the host with the
        /// description, and lists the records again. The record then carries the host's id, so a
        /// later save changes the same record.
        /// </summary>
        public bool SaveAction(QuestionnaireNoahActionModel action, string description, DateTime date)
        {
            if (Control != null)
                Control.Save();
            action.ModelDescription = description;
            action.ModelCreateDate = date;
            action.Attributes = "Caption=" + date.ToShortDateString() + " " + action.Title + " " + description + ";";
            if (!Model.PutNoahAction(action))
                return false;

            NoahActions = Model.GetQuestionnaireActions(0);
            QuestionnaireNoahActionModel saved = NoahActions.FirstOrDefault(a => a.ObjectID == action.ObjectID);
            if (saved != null)
            {
                action.ActionID = saved.ActionID;
                Model.ReloadAction(action);
            }
            action.SetNotDirty();
            return true;
        }

        private void DeleteActionCommandExecute()
        {
            QuestionnaireNoahActionModel action = SelectedAction;
            if (action == null || Utility.ShowMsgBox("DeleteConfirm", "DeleteConfirm", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;
            if (!DeleteAction(action))
                Utility.ShowErrorMsgBox("DeleteRefused");
        }

        /// <summary>
        /// Deletes the record when the host's rules allow it and lists the records again.
        /// </summary>
        public bool DeleteAction(QuestionnaireNoahActionModel action)
        {
            if (!Model.DeleteAction(action.ActionID))
                return false;
            if (Control != null && action == CurrentAction)
                Control.HideQuestionnaireControl();
            NoahActions = Model.GetQuestionnaireActions(0);
            return true;
        }

        private void SettingsCommandExecute()
        {
            QuestionnaireConfigurationData changed = new QuestionnaireConfigurationData();
            changed.Load(QuestionnaireConfigurationData.Instance.Save());
            Window dlg = new Window { Title = "Settings", SizeToContent = SizeToContent.WidthAndHeight, ResizeMode = ResizeMode.NoResize, Owner = Application.Current.MainWindow, Content = new QuestionnaireTypeSettingsControlView { DataContext = changed } };
            if (dlg.ShowDialog() == true)
                SaveSettings(changed);
        }
        #endregion

        #region Host callbacks
        public bool AcceptToDisconnect()
        {
            return Control == null || Control.AcceptToDisconnect();
        }

        public bool CanSwitchPatient()
        {
            return Control == null || Control.CanSwitchPatient();
        }

        /// <summary>
        /// The host reports a change (patient or records): on the window's thread the patient is
        /// taken again, the add-ins show it, and the list is read again.
        /// </summary>
        private void OnModuleApiEvent(Privevex.Noah.InternalComponents.ModuleMethodArgs args)
        {
            Application.Current.Dispatcher.InvokeIfRequired(() =>
            {
                SetCurrentPatient();
                if (Control != null)
                    Control.RunPatientPropertiesUpdated();
                NoahActions = Model.GetQuestionnaireActions(0);
            }, DispatcherPriority.Normal);
        }
        #endregion
    }
}
