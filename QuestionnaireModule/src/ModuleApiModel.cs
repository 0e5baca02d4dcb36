/*
 * Connects a questionnaire application to a host through the Privevex.Noah module API and moves
 * questionnaire records between the two. The constructor creates the ModuleAPI and registers a
 * callback handler. NoahConnect then chooses a connect path from the API assembly's version, and
 * the _ConnectedToNoah flag it sets tells NoahDisconnect and disposal whether to disconnect.
 * PutNoahAction, GetQuestionnaireActions, ReloadAction and DeleteAction convert between
 * QuestionnaireNoahActionModel and the API's Action type, after CanUpdateAction2 and the other
 * permission helpers decide what may change. The static RegisterModule and UnregisterModule depend
 * on the same adapter-version file and ini switch. Host callbacks are passed on to delegates
 * supplied to the constructor.
 */
using QuestionnaireComponents;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QuestionnaireModule
{
    public partial class ModuleApiModel : Privevex.Noah.Modules.ICallbackHandler, IDisposable, Privevex.Noah.InternalComponents.IManufacturerDataAccess
    {
        /// <summary>
        /// This is the same name that appears as a string literal in the registration, callback
        /// handler, connect parameter and version-file calls below.
        /// </summary>
        internal static readonly string _ModuleName = "QuestionnaireNoahAdapter";
        internal static readonly string _InstallVersionKey = "NoahAdapterModuleVersion";

        /// <summary>
        /// Created in the constructor and set to null once disposal has run, so every instance
        /// method here needs it called before Dispose.
        /// </summary>
        public Privevex.Noah.Modules.ModuleAPI _ModuleAPI = null;

        private bool _Disposed = false;

        /// <summary>
        /// Set to true only after a connect call returns Ok, and set back to false by
        /// NoahDisconnect; InternalDispose reads it to decide whether to disconnect.
        /// </summary>
        private bool _ConnectedToNoah = false;

        public delegate bool AcceptToDisconnectDel();
        public delegate bool CanSwitchPatientDel();
        public delegate void ModuleApiEventDel(Privevex.Noah.InternalComponents.ModuleMethodArgs MethodArgs);

        /// <summary>
        /// The callback methods treat any of these delegates being null as permission (true) or as
        /// no-op.
        /// </summary>
        public AcceptToDisconnectDel _AcceptToDisconnect = null;
        public CanSwitchPatientDel _CanSwitchPatient = null;
        public ModuleApiEventDel _ModuleApiEvent = null;

        /// <summary>
        /// The order matters: the API object must exist before either registration call.
        /// LoadFromIni is read here and again in RegisterModule and UnregisterModule, so one ini
        /// switch controls both how the handler is registered and whether the module is registered
        /// at all.
        /// </summary>
        public ModuleApiModel(AcceptToDisconnectDel AcceptToDisconnect, CanSwitchPatientDel CanSwitchPatient, ModuleApiEventDel ModuleApiEvent)
        {
            _AcceptToDisconnect = AcceptToDisconnect;
            _CanSwitchPatient = CanSwitchPatient;
            _ModuleApiEvent = ModuleApiEvent;

            _ModuleAPI = new Privevex.Noah.Modules.ModuleAPI(this);

            ConfigurationData cd = LoadOptionIni.LoadFromIni();

            // When ExecutionHandlerAPI is 1, this object itself handles host callbacks. Otherwise
            // the host gets a private copy of the embedded ModuleCommands.xml bytes, and CopyBytes
            // passes null through if the resource is missing.
            if (cd.ExecutionHandlerAPI == 1)
            {
                _ModuleAPI.RegisterAppCallbackHandler("QuestionnaireNoahAdapter", this);
            }
            else
            {
                _ModuleAPI.RegisterAppCallbackHandler("QuestionnaireNoahAdapter", ModuleApiModel.CopyBytes(ModuleUtils.GetEmbeddedResourceData(Assembly.GetExecutingAssembly(), "QuestionnaireModule.ModuleCommands.xml")), true);
            }
        }

        public int RegionID
        {
            get
            {
                return _ModuleAPI.RegionID;
            }
        }

        /// <summary>
        /// Runs the cleanup once, then stops the finalizer from running it again.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'InternalDispose' method
            InternalDispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _Disposed guard makes repeated calls no-ops. Disconnecting comes before
        /// unregistering and disposing the API because NoahDisconnect still calls into _ModuleAPI.
        /// _Disposed becomes true even when disposing is false, and in that case no API cleanup
        /// takes place.
        /// </summary>
        protected virtual void InternalDispose(bool disposing)
        {
            if (!_Disposed)
            {
                NlogLogManager.Instance.Info("ModuleApiModel: InternalDispose starts");
                if (disposing)
                {
                    // Cleanup first
                    // Cleanup
                    NlogLogManager.Instance.Info("_ConnectedToNoah: " + _ConnectedToNoah);
                    if (_ConnectedToNoah == true)
                        NoahDisconnect();
                    if (_ModuleAPI != null)
                    {
                        _ModuleAPI.UnregisterAppCallbackHandler("QuestionnaireNoahAdapter");
                        _ModuleAPI.Dispose();
                        _ModuleAPI = null;
                    }

                    // This logs false, because _Disposed is only set after this block finishes.
                    NlogLogManager.Instance.Info("_Disposed: " + _Disposed);
                }
                NlogLogManager.Instance.Info("Dispose completed");
                _Disposed = true;
            }
        }


        /// <summary>
        /// Stays null until a connect returns Ok; both connect paths fill it through
        /// GetLaunchInformation(true).
        /// </summary>
        public Privevex.Noah.Modules.LaunchInfo NoahLaunchedInfo { get; private set; }
        #region General NoahFunctionalities

        /// <summary>
        /// Any ConnectRes value not listed, including values added later, is reported as Error.
        /// </summary>
        private MainWindowViewModel.QMConnectRes ConnectResToQMConnectRes(Privevex.Noah.Modules.ConnectRes cr)
        {
            switch (cr)
            {
                case Privevex.Noah.Modules.ConnectRes.Error:
                    return MainWindowViewModel.QMConnectRes.Error;
                case Privevex.Noah.Modules.ConnectRes.Ok:
                    return MainWindowViewModel.QMConnectRes.Ok;
                case Privevex.Noah.Modules.ConnectRes.Timeout:
                    return MainWindowViewModel.QMConnectRes.Timeout;
                case Privevex.Noah.Modules.ConnectRes.WrongAdapterVersion:
                    return MainWindowViewModel.QMConnectRes.WrongAdapterVersion;
                default:
                    return MainWindowViewModel.QMConnectRes.Error;
            }
        }


        /// <summary>
        /// Worked cases: 4.3 gives true, 4.4 and 5.0 give false, 3.9 gives true. A null assembly
        /// version reads as 0.0.0 and gives true, and a lookup exception reads as 1.1.1 and also
        /// gives true.
        /// </summary>
        private bool IsPreNoah4_4()
        {
            int Major;
            int Minor;
            int Revision;

            if (GetNoahVersion(out Major, out Minor, out Revision))
            {
                if (Major < 4)
                    return true;
                else if (Major == 4 && Minor < 4)
                    return true;
                else
                    return false;
            }
            else
                return false; // Error fetching Noah version, use new functions.
        }

        /// <summary>
        /// Sends the quoted key=value parameter string with no message loop (mml_None). On Ok it
        /// marks the connection and stores the launch information; on failure it converts the API's
        /// ConnectRes property into the view-model result.
        /// </summary>
        private MainWindowViewModel.QMConnectRes NoahConnectPre4_4(bool ConnectAsPrintHandler)
        {
            // The App Name entry holds the literal text APP_NAME, and Listener Name matches the
            // name used when registering the callback handler.
            string Parameter = "\"Register Listener=1\" \"App Name=" + "APP_NAME" + "\" \"Parent=NOAH\" \"Read Only=1\" \"Module API=e17d0cbb-6232-4ec5-9676-c2032abb4137\" \"Plugin Module API=TRUE\" \"AutoConnect=TRUE\" \"GroupID=4\" \"Modality=4\" \"Listener Name=QuestionnaireNoahAdapter\"";


            if (_ModuleAPI.Connect(Parameter, Privevex.Noah.Modules.Module_MsgLoop.mml_None) == Privevex.Noah.Modules.ConnectRes.Ok)
            {
                NlogLogManager.Instance.Debug("  Connected");
                _ConnectedToNoah = true;

                NoahLaunchedInfo = _ModuleAPI.GetLaunchInformation(true);

                return MainWindowViewModel.QMConnectRes.Ok;
            }
            else
            {
                NlogLogManager.Instance.Debug("  Failed");
                return ConnectResToQMConnectRes(_ModuleAPI.ConnectRes);
            }
        }

        /// <summary>
        /// Builds the same parameter string as NoahConnectPre4_4 and follows the same success and
        /// failure steps.
        /// </summary>
        private MainWindowViewModel.QMConnectRes NoahConnect4_4(bool ConnectAsPrintHandler)
        {
            String Parameter;

            Parameter = "\"Register Listener=1\" \"App Name=" + "APP_NAME" + "\" \"Parent=NOAH\" \"Read Only=1\" \"Module API=e17d0cbb-6232-4ec5-9676-c2032abb4137\" \"Plugin Module API=TRUE\" \"AutoConnect=TRUE\" \"GroupID=4\" \"Modality=4\" \"Listener Name=QuestionnaireNoahAdapter\"";


            if (_ModuleAPI.Connect(Parameter, Privevex.Noah.Modules.Module_MsgLoop.mml_None) == Privevex.Noah.Modules.ConnectRes.Ok)
            {
                NlogLogManager.Instance.Debug("  Connected");
                _ConnectedToNoah = true;

                NoahLaunchedInfo = _ModuleAPI.GetLaunchInformation(true);

                return MainWindowViewModel.QMConnectRes.Ok;
            }
            else
            {
                NlogLogManager.Instance.Debug("  Failed");
                return ConnectResToQMConnectRes(_ModuleAPI.ConnectRes);
            }
        }

        /// <summary>
        /// Picks the connect path by version: any major of 5 or above, or 4.4 and later, goes to
        /// NoahConnect4_4. Because GetNoahVersion returns true on every path, a null version
        /// (0.0.0) or an exception (1.1.1) sends the call to NoahConnectPre4_4.
        /// </summary>
        public MainWindowViewModel.QMConnectRes NoahConnect()
        {
            int Major;
            int Minor;
            int Revision;

            if (GetNoahVersion(out Major, out Minor, out Revision))
            {
                if (Major >= 5 ||
                    (
                     (Major == 4) && (Minor >= 4)
                    )
                   )
                    return NoahConnect4_4(false);
                else
                    return NoahConnectPre4_4(false);
            }
            else
                return NoahConnect4_4(false);
        }
    

    /// <summary>
    /// Returns early when not connected, so calling it twice, or calling it from InternalDispose,
    /// is harmless. The flag is cleared before Disconnect, so it reads false even if Disconnect
    /// throws.
    /// </summary>
    public void NoahDisconnect()
        {
            if (!_ConnectedToNoah)
                return;

            _ConnectedToNoah = false;

            _ModuleAPI.Disconnect();
        }

        /// <summary>
        /// A null id gives 0, and a missing version file gives 0. Otherwise the result is id,
        /// whether or not the file's first four bytes (read by BitConverter in machine byte order,
        /// and only when the file is longer than 4 bytes) equal id. The file name comes from the
        /// configured version, not from id. Example: config version 3, file
        /// QuestionnaireNoahAdapter.3 present, id 3 gives 3.
        /// </summary>
        private static void SetReplaceManufacturerModuleId(Privevex.Noah.Modules.RegistrationData regData, int? id)
        {
            int AdapterModuleVersion = JsonConfigModel.Instance._AdapterModuleVersion;

            if (!id.HasValue)
            {
                regData.ReplaceManufacturerModuleId = 0;
                return;
            }

            bool fileExists = System.IO.File.Exists(AppPaths.AdapterModuleVersionsDirectory + System.IO.Path.DirectorySeparatorChar + "QuestionnaireNoahAdapter" + "." + AdapterModuleVersion.ToString());

            if (!fileExists)
            {
                regData.ReplaceManufacturerModuleId = 0;
                return;
            }

            byte[] registrationData = System.IO.File.ReadAllBytes(AppPaths.AdapterModuleVersionsDirectory + System.IO.Path.DirectorySeparatorChar + "QuestionnaireNoahAdapter" + "." + AdapterModuleVersion.ToString());
            if (registrationData.Length > 4)
            {
                int ReplaceID = BitConverter.ToInt32(registrationData, 0);
                if (id.Value == ReplaceID)
                {
                    regData.ReplaceManufacturerModuleId = ReplaceID;
                    return;
                }
            }

            regData.ReplaceManufacturerModuleId = id.Value;
        }

        /// <summary>
        /// Registers only when no usable version file exists or ExecutionHandlerAPI is 1. Trace:
        /// configured version 7 with no file sets the local value to 0, so registration runs and
        /// ReplaceManufacturerModuleId ends up 0. Version 7 with the file present registers only if
        /// ExecutionHandlerAPI is 1, and the replace id is then 7.
        /// </summary>
        public static void RegisterModule()
        {
            NlogLogManager.Instance.Info("RegisterModule entered");

            int AdapterModuleVersion = JsonConfigModel.Instance._AdapterModuleVersion;

            // A value of 0 means no version is configured. A configured version whose file is
            // missing is also treated as 0 below.
            if (AdapterModuleVersion != 0) // not defined
            {
                if (!File.Exists(AppPaths.AdapterModuleVersionsDirectory + System.IO.Path.DirectorySeparatorChar + "QuestionnaireNoahAdapter" + "." + AdapterModuleVersion.ToString()))
                    AdapterModuleVersion = 0; // not existing
            }


            ConfigurationData cd = LoadOptionIni.LoadFromIni();

            if (AdapterModuleVersion == 0 || cd.ExecutionHandlerAPI == 1)
            {
                Privevex.Noah.Modules.RegistrationData regData = new Privevex.Noah.Modules.RegistrationData();

                // The int is passed as an int? that always has a value, so the null branch of
                // SetReplaceManufacturerModuleId is not reached from here.
                SetReplaceManufacturerModuleId(regData, AdapterModuleVersion);

                // The culture is only checked for null. When both cultures are null, nothing is
                // registered and the case is only logged.
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (culture == null)
                    culture = CultureInfo.CurrentCulture;

                if (culture != null)
                {
                    // The version string is the four parts of QuestionnaireComponents.Version
                    // joined with dots, for example 2.1.0.15.
                    Privevex.Noah.Modules.ModuleAPI.RegisterModule(
                        "QuestionnaireNoahAdapter",
                        Properties.Resources.moduleDescription4105 /* Questionnaire Adapter Module */,
                        QuestionnaireComponents.Version.Major + "." + QuestionnaireComponents.Version.Minor + "." + QuestionnaireComponents.Version.Build + "." + QuestionnaireComponents.Version.Revision, Privevex.Noah.Modules.ManufacturerModuleType.RpwAdapter, regData);
                }
                else
                {
                    NlogLogManager.Instance.Info("culture and CurrentCulture are null");
                }
            }

            NlogLogManager.Instance.Debug("    RegisterModule done");
        }


        /// <summary>
        /// All three paths return true. A null version leaves 0.0.0 in the outputs, and any
        /// exception sets them to 1.1.1, so callers cannot tell a failure from a real version by
        /// the return value.
        /// </summary>
        private static bool GetNoahVersion(out int major, out int minor, out int revision)
        {
            NlogLogManager.Instance.Debug("GetNoahVersion() : Getting Noah Version now...");
            try
            {
                // The out parameters are set before GetVersion because C# requires them to be
                // assigned on every path, including the one that returns after a null version.
                major = 0; 
                minor = 0;
                revision = 0;
                var version = GetVersion();
                var versionText = (version != null ? version.ToString() : "1.0.0 Invalid, maybe no PREVIOUS or OPENED Case exists");

                NlogLogManager.Instance.Debug("GetNoahVersion() : Version " + versionText);

                if (version != null)
                { 
                    major = version.Major;
                    minor = version.Minor;
                    revision = version.Revision;
                    return true;
                }

                NlogLogManager.Instance.Warn("GetNoahVersion() : No PREVIOUS or OPENED Case exists - Minimum Version Number: 1.0.0");
                return true;

            }
            catch(Exception ex)
            {
                NlogLogManager.Instance.Error("GetNoahVersion() : Error getting Noah Version: " + ex);
                major = minor = revision = 1;
                return true;
            }
        }

        /// <summary>
        /// The host's version: that of its module API assembly.
        /// </summary>
        public static System.Version GetVersion()
        {
            // Reads the assembly metadata of the loaded library that defines ModuleAPI.
            return typeof(Privevex.Noah.Modules.ModuleAPI).Assembly.GetName().Version;
        }

        /// <summary>
        /// Scans GetActions for the indices 0 through 11, 12 in all, skipping any index for which
        /// the call returns false, and returns the first action whose ActionID matches. It returns
        /// null when none match. GetAction below searches by the modality IDs the API reports
        /// instead.
        /// </summary>
        private Privevex.Noah.Modules.Action FindAction(int ActionID)
        {
            NlogLogManager.Instance.Debug("FindAction entered with: " + ActionID);

            int i;
            Privevex.Noah.Modules.Action[] GetActionResult;

            //get actions

            for (i = 0; i < 12; i++)
            {
                if (_ModuleAPI.GetActions(i, out GetActionResult))
                {
                    NlogLogManager.Instance.Info("get modules - start");

                    foreach (Privevex.Noah.Modules.Action Action in GetActionResult)
                    {
                        NlogLogManager.Instance.Info("   action.ManufacturerID = " + Action.ManufacturerID + "; action.ActionID" + Action.ActionID);

                        NlogLogManager.Instance.Info("get modules - " + Action.ActionID + ": " + Action.ManufacturerID);

                        if (Action.ActionID == ActionID)
                        {
                            NlogLogManager.Instance.Debug("FindAction found: " + ActionID);
                            NlogLogManager.Instance.Debug("FindAction found: " + Action.ObjectID);

                            return Action;
                        }
                    }
                }
            }

            NlogLogManager.Instance.Debug("FindAction EOF");

            return null;
        }

        /// <summary>
        /// Looks the record up by its object id and object id type rather than by ActionID, so it
        /// can locate a record even when the model has no ActionID yet.
        /// </summary>
        private Privevex.Noah.Modules.Action FindAction(QuestionnaireNoahActionModel actionViewModel)
        {
            NlogLogManager.Instance.Debug("FindAction entered with: " + actionViewModel.ActionID);

            Privevex.Noah.Modules.Action action = _ModuleAPI.GetModalityForReferencedObject(actionViewModel.ObjectID, actionViewModel.ObjectIDType);
            if (action != null)
                return action;

            NlogLogManager.Instance.Debug("FindAction EOF");

            return null;
        }



        /// <summary>
        /// Saves a questionnaire record; actionViewModel is the caller's model, so its ActionID and
        /// Attributes change in place. For a new record written by another module, the existing
        /// action holding the object is overwritten as Complete, subject to CanUpdateAction2. For a
        /// new record of this module, the id and attributes are taken from the action that holds
        /// the object. All other cases go through CreateModuleAPIAction.
        /// </summary>
        public bool PutNoahAction(QuestionnaireNoahActionModel actionViewModel)
        {
            NlogLogManager.Instance.Info("PutNoahAction entered with: " + actionViewModel.ObjectID);

            NlogLogManager.Instance.Info("   referenced? Test starting ...");
            // ActionID 0 means the model does not yet name a host record, so one is looked up
            // first.
            if (actionViewModel.ActionID == 0)
            {
                NlogLogManager.Instance.Info("   action.ManufacturerID = " + actionViewModel.ManufacturerID);

                // The module's manufacturer id marks its records;
                // CreateModuleAPIAction stamps it the same way.
                if (actionViewModel.ManufacturerID != Utility.ManufacturerID)
                {
                    NlogLogManager.Instance.Info("   ActionID refers to another instance");

                    // If nothing is found, execution falls through to CreateModuleAPIAction with
                    // ActionID still 0, and a new record is sent.
                    Privevex.Noah.Modules.Action t = FindAction(actionViewModel);


                    if (t != null)
                    {
                        NlogLogManager.Instance.Info("   Found t: " + t.ActionID);
                        if (t.Attributes == null)
                        {
                            NlogLogManager.Instance.Info("   Found t attr null");
                        }
                        else
                        {
                            NlogLogManager.Instance.Info("   Found t: " + t.ActionID + " Attr: " + t.Attributes);
                        }

                        // The found id is copied in before the check because CanUpdateAction2
                        // returns true for any ActionID of 0 without looking further.
                        actionViewModel.ActionID = t.ActionID;

                        bool canUpdate = false;

                        try
                        {

                            canUpdate = CanUpdateAction2(actionViewModel);
                            NlogLogManager.Instance.Info("   CanUpdateAction2 OK" + canUpdate);

                        }
                        catch (Exception exp2)
                        {
                            NlogLogManager.Instance.Info("   CanUpdateAction2 Exp: " + exp2);

                            return false;

                        }

                        if (canUpdate == false)
                        {
                            NlogLogManager.Instance.Info("   action may not be updated - cancel");

                            return false;
                        }

                        NlogLogManager.Instance.Info("   action may be updated");
                        NlogLogManager.Instance.Info("   new.ObjectID = " + actionViewModel.ObjectID);
                        NlogLogManager.Instance.Info("   new.GroupID = " + actionViewModel.GroupID);

                        // Unlike CreateModuleAPIAction, this keeps the caller's ManufacturerID,
                        // GroupID and TimeStamp, so the record keeps its original writer and time.
                        // Only its completeness is forced to Complete.
                        Privevex.Noah.Modules.Action update = new Privevex.Noah.Modules.Action(actionViewModel.ActionID, actionViewModel.ManufacturerID, actionViewModel.GroupID, actionViewModel.TimeStamp, actionViewModel.ObjectID, actionViewModel.ObjectIDType, Privevex.Noah.Modules.ActionCompleteness.Complete, actionViewModel.Version, actionViewModel.MethodID, actionViewModel.Modality, actionViewModel.Comment, actionViewModel.Title, actionViewModel.Attributes) { PublicData = actionViewModel.PublicData };
                        _ModuleAPI.PutAction(update);
                        NlogLogManager.Instance.Info("   action updated");

                        return true;

                    }


                }
                else
                {
                    NlogLogManager.Instance.Info("   ActionID refers to this Instance ?");
                    // GetActionByObjectID must return an action here: its ActionID and Attributes
                    // are read directly, and this step is outside the try below.
                    Privevex.Noah.Modules.Action typeAction = _ModuleAPI.GetActionByObjectID(actionViewModel.ObjectID, actionViewModel.ObjectIDType);
                    NlogLogManager.Instance.Info("   attr      = " + actionViewModel.Attributes);
                    NlogLogManager.Instance.Info("   attr(obj) = " + typeAction.Attributes);

                    actionViewModel.ActionID = typeAction.ActionID;
                    // The host's attributes are added to the model's with +=, not assigned, so the
                    // model ends up holding both.
                    actionViewModel.Attributes += typeAction.Attributes;

                    NlogLogManager.Instance.Info("   action.ActionId = " + actionViewModel.ActionID);
                    NlogLogManager.Instance.Info("   attr(new) = " + actionViewModel.Attributes);
                }
            }

            NlogLogManager.Instance.Debug("PutNoahAction: Get Modality...");
            _ModuleAPI.GetModality(1);

            var Action = CreateModuleAPIAction(actionViewModel);

            NlogLogManager.Instance.Debug("PutNoahAction: Sending to Noah...");
            try
            {
                // A new record (ActionID 0) that is still Running is not sent, and the method
                // reports success. It is stored only once it is saved with another completeness.
                if (Action.ActionID == 0)
                {
                    if (Action.Completeness == Privevex.Noah.Modules.ActionCompleteness.Running)
                    {
                        return true;
                    }
                    else
                    {
                        // The host's returned action, with its new id, is only logged. The
                        // caller's model keeps ActionID 0.
                        Privevex.Noah.Modules.Action newAction = _ModuleAPI.PutAction(Action);
                        NlogLogManager.Instance.Debug("PutNoahAction result at ActionID=0: " + newAction);
                        NlogLogManager.Instance.Info("action after put: " + newAction.ActionID);
                        return true;
                    }
                }

                Privevex.Noah.Modules.Action updatedAction = _ModuleAPI.PutAction(Action);
                NlogLogManager.Instance.Debug("PutNoahAction result with ActionID=" + Action.ActionID + ": " + updatedAction);
                NlogLogManager.Instance.Info("action after put: " + Action.ActionID);
                return true;
            }
            catch (Exception ex)
            {
                // A failing PutAction is logged and rethrown. This is the only path that throws
                // instead of returning true or false.
                NlogLogManager.Instance.Error("PutNoahAction Exception PutAction, Error: " + ex);
                throw(ex);
            }
        }

        /// <summary>
        /// Uses the same condition as RegisterModule, so it unregisters in exactly the cases where
        /// RegisterModule registers.
        /// </summary>
        public static void UnregisterModule()
        {
            NlogLogManager.Instance.Info("UnregisterModule entered");

            int AdapterModuleVersion = JsonConfigModel.Instance._AdapterModuleVersion;

            if (AdapterModuleVersion != 0)
            {
                if (!File.Exists(AppPaths.AdapterModuleVersionsDirectory + System.IO.Path.DirectorySeparatorChar + "QuestionnaireNoahAdapter" + "." + AdapterModuleVersion.ToString()))
                    AdapterModuleVersion = 0; // nicht da
            }


            ConfigurationData cd = LoadOptionIni.LoadFromIni();

            if (AdapterModuleVersion == 0 || cd.ExecutionHandlerAPI == 1)
                Privevex.Noah.Modules.ModuleAPI.UnregisterModule("QuestionnaireNoahAdapter");
        }
        #endregion

        #region Patient
        public Privevex.Noah.InternalComponents.Patient GetCurrentPatient()
        {
            return _ModuleAPI.GetCurrentPatient();
        }
        #endregion

        #region User
        /// <summary>
        /// Any API exception is logged and turned into null, so callers must handle a missing user.
        /// </summary>
        public QuestionnaireNoahUser GetCurrentUser()
        {
            try
            {
                NlogLogManager.Instance.Info("GetCurrentUser(): Using old constructor and methods");
                return new QuestionnaireNoahUser(_ModuleAPI.GetCurrentUserId(), _ModuleAPI.GetCurrentUserInitials());
            }
            catch (Exception ex)
            {
                NlogLogManager.Instance.Error("Error getting Current user via ModuleAPI: " + ex.Message);
                return null;
            }

        }
        #endregion

        #region Actions

        /// <summary>
        /// True if at least one image or report references the action, no matter who wrote it.
        /// </summary>
        private bool IsActionReferenced(int actionid)
        {
            Privevex.Noah.Modules.ActionReferences ar = _ModuleAPI.GetActionReferences(actionid);
            return ar.ImagesReferencing.Length != 0 || ar.ReportsReferencing.Length != 0;
        }

        /// <summary>
        /// Editing older records is allowed only when the signature status for the widest range
        /// (DateTime.MinValue, int.MaxValue) is Invalid. Any exception counts as not allowed.
        /// </summary>
        public bool EditOldActionsAllowed()
        {
            try
            {
                return _ModuleAPI.GetSignatureStatus(DateTime.MinValue, true, int.MaxValue) == Privevex.Noah.Modules.SignatureStatus.Invalid;
            }
            catch (Exception ex)
            {
                NlogLogManager.Instance.Error("EditOldActionsAllowed Error:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ActionID 0 is always updatable, and an ActionID the scan cannot find never is. Otherwise
        /// an update is allowed if editing is allowed and nothing references the action, or if the
        /// action's group equals the current user id and its method matches.
        /// </summary>
        public bool CanUpdateAction(QuestionnaireNoahActionModel action)
        {
            if (action.ActionID == 0)
                return true;

            Privevex.Noah.Modules.Action a = FindAction(action.ActionID);
            if (a == null)
                return false;

            return (EditOldActionsAllowed() && !IsActionReferenced(a.ActionID)) ||
                (a.GroupID == _ModuleAPI.GetCurrentUserId() && a.Method == action.MethodID);
        }


        /// <summary>
        /// Same start as CanUpdateAction. The result depends only on editing being allowed and the
        /// method matching; the reference check and the user id are fetched only for logging.
        /// </summary>
        public bool CanUpdateAction2(QuestionnaireNoahActionModel action)
        {
            NlogLogManager.Instance.Info("   CanUpdateAction2, attr: " + action.Attributes);

            if (action.ActionID == 0)
            {
                NlogLogManager.Instance.Info("   CanUpdateAction2, action id == 0");
                return true;
            }

            Privevex.Noah.Modules.Action a = FindAction(action.ActionID);
            if (a == null)
            {
                NlogLogManager.Instance.Info("   CanUpdateAction2, action == null");
                return false;
            }

            NlogLogManager.Instance.Info("   CanUpdateAction2, action != null");
            bool editAllowed = EditOldActionsAllowed();
            NlogLogManager.Instance.Info("   CanUpdateAction2, EditOldActionsAllowed" + editAllowed);
            bool referenced = IsActionReferenced(a.ActionID);
            NlogLogManager.Instance.Info("   CanUpdateAction2, IsActionReferenced" + referenced);
            long userId = _ModuleAPI.GetCurrentUserId();
            NlogLogManager.Instance.Info("   CanUpdateAction2, UserID" + userId);

            return editAllowed &&
                (a.Method == action.MethodID);
        }

        /// <summary>
        /// Deletes only actions written by this module that nothing references and whose object id
        /// is not also one of the current patient's image object ids. Returns false for id 0, an
        /// unknown id, or a refusal.
        /// </summary>
        public bool DeleteAction(int actionid)
        {
            if (actionid == 0)
                return false;

            Privevex.Noah.Modules.Action action= FindAction(actionid);

            if (action == null)
                return false;

            if (action.ManufacturerID != Utility.ManufacturerID)
                return false;

            // Loschen eines Actions geht nur wenn es nicht schon referenziert ist (egal von wem)
            if (IsActionReferenced(actionid))
                return false;

            // The current patient's id limits the image object ids compared below.
            int PatientID = _ModuleAPI.GetCurrentPatient().PatientID;

            // Image records skip this scan. Any other record whose ObjectID equals one of the
            // patient's image object ids is kept.
            if (action.ObjectIDType != (int)Privevex.Noah.Core.NoahObjectIDType.Image)
            {
                string[] ids = _ModuleAPI.GetObjectIDs(Privevex.Noah.Core.NoahObjectIDType.Image, PatientID);
                foreach (var img in ids)
                {
                    if (img == action.ObjectID)
                        return false;
                }
            }

            _ModuleAPI.DeleteAction(actionid, false);


            NlogLogManager.Instance.Info("   deleted with ActionID = " + actionid);

            return true;
        }


        /// <summary>
        /// Returns null for a null source, which lets ReloadAction pass a failed FindAction
        /// straight in. Completeness is cast between the two enums by numeric value, so the two
        /// must use matching numbers.
        /// </summary>
        private QuestionnaireNoahActionModel CreateQuestionnaireNoahActionModel(Privevex.Noah.Modules.Action src, bool forceReadOnly)
        {
            if (src == null)
                return null;

            // The user is built from the staff name, and then its ID is overwritten with the
            // action's GroupID.
            QuestionnaireNoahUser GroupUser = QuestionnaireNoahUser.CreateFromName(_ModuleAPI.GetStaffName(src.GroupID));
            GroupUser.ID = src.GroupID;

            return new QuestionnaireNoahActionModel {
                ActionID = src.ActionID,
                ManufacturerID = src.ManufacturerID,
                GroupID = src.GroupID,
                GroupUser = GroupUser,
                TimeStamp = src.TimeStamp,
                ObjectID = src.ObjectID,
                ObjectIDType = src.ObjectIDType,
                Completeness = (QuestionnaireActionCompleteness)src.Completeness,
                Version = src.Version,
                MethodID = src.Method,
                Modality = src.Modality,
                Comment = src.Comment,
                Title = src.Title,
                ForceReadOnly = forceReadOnly,
                Attributes = src.Attributes,
                PublicData = src.PublicData
            };
        }

        /// <summary>
        /// Walks every modality from GetModality(0), skipping those whose GetActions call fails,
        /// and returns the first action with the given id from any manufacturer, or null.
        /// </summary>
        private Privevex.Noah.Modules.Action GetAction(int id)
        {
            Privevex.Noah.Modules.Modality[] mods = _ModuleAPI.GetModality(0);
            for (int i = 0; i < mods.Length; ++i)
            {
                Privevex.Noah.Modules.Action[] actions;
                if (!_ModuleAPI.GetActions(mods[i].ModalityID, out actions))
                    continue;

                for (int j = 0; j < actions.Length; ++j)
                {
                    if (actions[j].ActionID == id)
                        return actions[j];
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the host's current values into the given model in place, so holders of that
        /// object see them. ActionID and ForceReadOnly are kept; a record the host does not hold
        /// leaves the model as it is.
        /// </summary>
        public void ReloadAction(QuestionnaireNoahActionModel qam)
        {
            // FindAction returning null makes the model null, so an unknown ActionID changes
            // nothing.
            QuestionnaireNoahActionModel a = CreateQuestionnaireNoahActionModel(FindAction(qam.ActionID), qam.ForceReadOnly);
            if (a != null)
            {
                qam.ManufacturerID = a.ManufacturerID;
                qam.GroupID = a.GroupID;
                qam.GroupUser = a.GroupUser;
                qam.TimeStamp = a.TimeStamp;
                qam.ObjectID = a.ObjectID;
                qam.ObjectIDType = a.ObjectIDType;
                qam.Completeness = a.Completeness;
                qam.Version = a.Version;
                qam.MethodID = a.MethodID;
                qam.Modality = a.Modality;
                qam.Comment = a.Comment;
                qam.Title = a.Title;
                qam.Attributes = a.Attributes;
                qam.PublicData = a.PublicData;
            }
        }

        /// <summary>
        /// The manufacturer is the module's manufacturer id, the group the current user and the time
        /// stamp now, so every save records who wrote it and when.
        /// </summary>
        private Privevex.Noah.Modules.Action CreateModuleAPIAction(QuestionnaireNoahActionModel src)
        {

            NlogLogManager.Instance.Info("   CreateModuleAPIAction: ActionID = " + src.ActionID);
            NlogLogManager.Instance.Info("   attr      = " + src.Attributes);

            // The caller's ActionID, object and content fields pass through unchanged, and
            // completeness is cast by numeric value.
            return new Privevex.Noah.Modules.Action(src.ActionID, Utility.ManufacturerID,
                                                 _ModuleAPI.GetCurrentUserId(), DateTime.Now, src.ObjectID,
                                                 src.ObjectIDType, (Privevex.Noah.Modules.ActionCompleteness)src.Completeness,
                                                 src.Version, src.MethodID, src.Modality, src.Comment, src.Title,
                                                 src.Attributes) { PublicData = src.PublicData };
        }

        /// <summary>
        /// Lists this module's records across all modalities, leaving out Cancelled and
        /// NonspecificImage ones. All are read-only when editing older actions is not allowed. The
        /// message loop and app name are switched for these calls and restored before returning the
        /// list, or before giving null on any exception.
        /// </summary>
        public ObservableCollection<QuestionnaireNoahActionModel> GetQuestionnaireActions(int forceSelectedID)
        {
            // The current loop mode and app name are saved so that the finally block can restore
            // them on every exit.
            Privevex.Noah.Modules.Module_MessageLoop oldMsgLoop = _ModuleAPI.MsgLoop;
            string oldAppName = _ModuleAPI.AppName;
            try
            {
                _ModuleAPI.MsgLoop = Privevex.Noah.Modules.Module_MessageLoop.mml_Synchronous;
                _ModuleAPI.AppName = "QuestionnaireNoahAdapter"; // workaround because this internally changes main menu items (Core/MainLib/MainWindow.cs, line: 12170)


                // The editing check runs once and is applied to every listed record.
                bool isReadonly = EditOldActionsAllowed() == false;


                ObservableCollection<QuestionnaireNoahActionModel> Actions = new ObservableCollection<QuestionnaireNoahActionModel>();
                Privevex.Noah.Modules.Modality[] mods = _ModuleAPI.GetModality(0);
                foreach (Privevex.Noah.Modules.Modality mod in mods)
                {
                    NlogLogManager.Instance.Info("   Modality ID = " + mod.ModalityID);
                    Privevex.Noah.Modules.Action[] actions;
                    if (!_ModuleAPI.GetActions(mod.ModalityID, out actions))
                        continue;

                    foreach (Privevex.Noah.Modules.Action a in actions)
                    {
                        // Records from other manufacturers, Cancelled records and NonspecificImage
                        // records are dropped here. Only the selected-record step below can bring
                        // one back.
                        if (a.ManufacturerID != Utility.ManufacturerID)
                            continue;

                        if (a.Completeness == Privevex.Noah.Modules.ActionCompleteness.Cancelled)
                            continue;

                        if (a.ObjectIDType == (int)Privevex.Noah.Core.NoahObjectIDType.NonspecificImage)
                            continue;

                        QuestionnaireNoahActionModel qam = CreateQuestionnaireNoahActionModel(a, isReadonly);
                        if (qam != null)
                            Actions.Add(qam);
                    }
                }


                // A forceSelectedID of 0 falls back to the host's current action id; if that is
                // also 0, no selection handling takes place.
                int selectedId = forceSelectedID;
                if (selectedId == 0)
                    selectedId = _ModuleAPI.GetCurrentActionId();

                if (selectedId != 0)
                {
                    bool found = false;
                    foreach (QuestionnaireNoahActionModel a in Actions)
                    {
                        if (a.ActionID == selectedId)
                        {
                            found = true;

                            // The list is rebuilt without the selected record, which is then
                            // inserted at the front.
                            Actions = new ObservableCollection<QuestionnaireNoahActionModel>(from x in Actions where x != a select x);
                            Actions.Insert(0, a);

                            break;
                        }
                    }

                    // A selected action not in the filtered list is added even if another module
                    // wrote it.
                    if (!found)
                    {
                        // GetAction searches every modality without the filters above, so the
                        // record may be Cancelled or belong to another writer.
                        Privevex.Noah.Modules.Action a = GetAction(selectedId);
                        if (a != null)
                            Actions.Insert(0, CreateQuestionnaireNoahActionModel(a, isReadonly));
                    }
                }

                // This sort by time, newest first, overrides the front placement. OrderBy is
                // stable, so the selected record stays first only among records with the same
                // TimeStamp. Example: if the selected record is older than two others, it ends up
                // third.
                List<QuestionnaireNoahActionModel> sorted = (from x in Actions orderby x.TimeStamp descending select x).ToList();
                return new ObservableCollection<QuestionnaireNoahActionModel>(sorted);
            }
            catch (Exception e)
            {
                NlogLogManager.Instance.Error("GetActions Error:" + e.ToString());
                return null;
            }
            finally
            {
                _ModuleAPI.MsgLoop = oldMsgLoop;
                _ModuleAPI.AppName = oldAppName;
            }
        }

        #endregion

        #region Generated Callbacks

        /// <summary>
        /// A null delegate allows the disconnect.
        /// </summary>
        public bool AcceptToDisconnect()
        {
            if (_AcceptToDisconnect != null)
                return _AcceptToDisconnect();

            return true;
        }

        /// <summary>
        /// A null delegate allows the patient switch.
        /// </summary>
        public bool CanSwitchPatient()
        {
            if (_CanSwitchPatient != null)
                return _CanSwitchPatient();

            return true;
        }

        /// <summary>
        /// For wrong argument types the message box is shown, but execution continues, and the
        /// delegate receives null from the as cast.
        /// </summary>
        public void EventFct(object sender, EventArgs ea)
        {
            if (!(ea is Privevex.Noah.InternalComponents.ModuleMethodArgs))
                System.Windows.MessageBox.Show("Invalid Event Arguments", "Error", System.Windows.MessageBoxButton.OK);

            Privevex.Noah.InternalComponents.ModuleMethodArgs ma = ea as Privevex.Noah.InternalComponents.ModuleMethodArgs;

            if (_ModuleApiEvent != null)
                _ModuleApiEvent(ma);

        }
        #endregion

        #region Helpers
        /// <summary>
        /// Copies element by element into a new array of the same length; null in gives null out,
        /// and an empty array gives a new empty array.
        /// </summary>
        internal static byte[] CopyBytes(byte[] Src)
        {
            if (Src == null)
                return null;

            byte[] dest = new byte[Src.Length];
            for (int i = 0; i < Src.Length; ++i)
                dest[i] = Src[i];

            return dest;
        }

        /// <summary>
        /// Same as CopyBytes, for int arrays.
        /// </summary>
        internal static int[] CopyInt(int[] Src)
        {
            if (Src == null)
                return null;

            int[] dest = new int[Src.Length];
            for (int i = 0; i < Src.Length; ++i)
                dest[i] = Src[i];

            return dest;
        }
        #endregion

        #region IManufacturerDataAccess impl
        /// <summary>
        /// Only Key and the bytes reach the API; the ManufacturerID argument is not passed on, so
        /// the stored entry is identified by Key alone.
        /// </summary>
        public void PutData(int ManufacturerID, string Key, byte[] Configuration)
        {
            _ModuleAPI.PutManufactuerData(Key, Configuration);
        }

        /// <summary>
        /// As with PutData, the lookup uses only Key, with true as the API's second argument.
        /// </summary>
        public byte[] GetData(int ManufacturerID, string Key)
        {
            return _ModuleAPI.GetManufactuerData(Key, true);
        }

        public void DeleteData(int ManufacturerID, string Key)
        {
            _ModuleAPI.DeleteManufactuerData(Key);
        }

        public string GetCurrentUserInitials()
        {
            return _ModuleAPI.GetCurrentUserInitials();
        }

        /// <summary>
        /// Returns the current user's family name from the API.
        /// </summary>
        public string GetCurrentUserUsername()
        {
            return _ModuleAPI.GetCurrentUserFamilyName();
        }

        /// <summary>
        /// Always returns null, so callers of this interface get no print configuration.
        /// </summary>
        public Privevex.Noah.InternalComponents.PrintConfig PrintCfg
        {
            get { return null; }
        }
        #endregion
    }
}
