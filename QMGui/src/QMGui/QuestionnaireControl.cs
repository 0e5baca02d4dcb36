namespace QMGui
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using AxSHDocVw;
	using QuestionnaireComponents;
	using System.Threading;
	using System.Globalization;
	using System.Runtime.InteropServices;

	public class QuestionnaireControl : UserControl
	{
		public event QMGuiEventHandler OnReportError;
		public event QMGuiEventHandler OnAcceleratorP;
		public event QMGuiEventHandler OnAcceleratorS;
		public event QMGuiEventHandler OnAcceleratorN;
		public event QMGuiEventHandler OnUserClickedReadOnlyQuestionnaireForEdit;

		/// <summary>
		/// The module id, format, manufacturer id and data type code identify this module and its
		/// data to the host, so changing them alters how stored data is matched.
		/// </summary>
		public const int ModuleId = 70;
		public const int ModuleFormat = 500;
		public const int ManufacturerId = 1;
		public const Int16 DataTypeCode = 259;
		/// <summary>
		/// Packs the manufacturer id into the high 16 bits and the module id into the low 16 bits:
		/// 1 * 65536 + 70 = 65606.
		/// </summary>
		public const int ManufacturerModuleId = (ManufacturerId * 65536) + ModuleId;
		public const String ModuleDisplayName = "NOAH Questionnaire";

		// Browser control that encapsulates IE browser
		private AxSHDocVw.AxWebBrowser m_AxWebBrowser;
		// Active Questionnaire
		public Questionnaire m_ActiveQuestionnaire;

		[DllImport("User32.dll")]
		private static extern Int32 SendMessage
		(
			Int32		windowHandle,		// Handle to window receiving the message.
			Int32		Msg,				// Specifies the message to be sent.
			Int32		wParam,				// Specifies non-message-specific information.
			Int32		lParam				// Specifies non-message-specific information.
		);

		/// <summary>
		/// This is static, so it is shared by every instance of the control in the process, unlike
		/// the instance field m_ActiveQuestionnaire.
		/// </summary>
		public static Questionnaire			m_ActiveQ = null;			// active questionnaire object: work around
		private System.Exception			m_StartupException = null;

		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		/// <summary>
		/// These are index values passed as nIndex to GetDeviceCaps. Comparing VERTRES with
		/// DESKTOPVERTRES gives the ratio between logical and physical vertical resolution.
		/// </summary>
		public enum DeviceCap
		{
			VERTRES = 10,
			DESKTOPVERTRES = 117,
			// http://pinvoke.net/default.aspx/gdi32/GetDeviceCaps.html
			// http://msdn.microsoft.com/en-us/library/windows/desktop/dd144877%28v=vs.85%29.aspx
			LOGPIXELSY = 90 	// Logical pixels/inch in Y
		}
		
		/// <summary>
		/// Starts at zero for each instance of the control.
		/// </summary>
		private int submenuNameCount = 0;		// Counter to keep track of the sub menu items once we exceed
													// some number, we must create a new submenu to add to

		// Module preferences and settings
		public static QMGui.ModulePreferences theModulePreferences = null;
		public static QuestionnaireDictionary theQuestionnaireDictionary = null;
		public static QMGui.QuestionnaireControl ThisQuestionnaireControl = null;
		
		/// <summary>
		/// This static field has no accessor logic, so anything in the process can change the
		/// current type.
		/// </summary>
		public static QuestionnaireNoahActionModelType CurrentTypeID;
		
		private static QuestionnaireNoahActionModel m_CurrentAction = null;

		private StatusBar statusBar;
		private StatusBarPanel statusBarPanel;
		public TabControl tabControl;
		private TabPage questionnaireTabPage;
		private Label m_Loading;

		/// <summary>
		/// The current patient and user are static, so every instance of the control sees the same
		/// values.
		/// </summary>
		private static QMGuiPatient				m_CurrentPatient;
		private static QuestionnaireNoahUser		m_CurrentUser;
		
		private StateEventArgs qState;
		public int QMLCID;

		public static QuestionnaireNoahActionModel CurrentAction
		{
			get	{ return m_CurrentAction;	}
			set	{ m_CurrentAction = value;	}
		}

		public static QMGuiPatient CurrentPatient
		{
			get		{ return m_CurrentPatient; }
			set		{ m_CurrentPatient = value; }
		}

		/// <summary>
		/// The getter reads CurrentCulture, while the setter writes both cultures, so the value
		/// read back after setting always equals the LCID passed in.
		/// </summary>
		public static int LanguageID
		{
			// This returns the culture of the calling thread only. On another thread it may differ
			// from the value last set here.
			get { return System.Threading.Thread.CurrentThread.CurrentCulture.LCID; }
			set 
			{
				// Passing true as the second argument applies the user's overrides from the system
				// settings for that culture. An LCID the system does not know makes the
				// CultureInfo constructor throw before either culture is changed.
				System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(value, true);
				// CurrentCulture is set to the same object as CurrentUICulture, so number and date
				// formatting follow the display language.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

				if (ThisQuestionnaireControl != null && ThisQuestionnaireControl.m_ActiveQuestionnaire != null)
				{
					// Store current language id
					ThisQuestionnaireControl.m_ActiveQuestionnaire.SetModuleLanguageID(value);

					// Show the start page in the new language
					ThisQuestionnaireControl.m_ActiveQuestionnaire.ShowStartPage();

					// The add-ins are made for a locale: make them again with the new texts
					ThisQuestionnaireControl.QMLCID = value;
					ThisQuestionnaireControl.LoadQuestionnaireTabs();
				}
			}
		}
		
		public static QuestionnaireNoahUser CurrentUser
		{
			get		{ return m_CurrentUser; }
			set		{ m_CurrentUser = value; }
		}

		private System.ComponentModel.Container components = null;

		public QuestionnaireControl()
		{
			ThisQuestionnaireControl = this;
			InitializeComponent();
			SetScaleFactor();
		}

		private static void HandleUnhandled(object sender, System.UnhandledExceptionEventArgs args)
		{
		}

		/// <summary>
		/// Loads the installed questionnaire definitions (a modified one is reported and left out).
		/// </summary>
		public static void LoadQuestionnaireList()
		{
			theModulePreferences = new ModulePreferences();
			theQuestionnaireDictionary = new QuestionnaireDictionary();
		}

		/// <summary>
		/// The add-in that draws the IOI-HA norms, shown and printed as the settings say.
		/// </summary>
		public const string IOIHANormsAddIn = "AddInIOIHA";

		/// <summary>
		/// One page per add-in of the active questionnaire's definition, behind the questionnaire
		/// page; the IOI-HA norms only when the settings do not hide them.
		/// </summary>
		public void LoadQuestionnaireTabs()
		{
			while (tabControl.TabPages.Count > 1)
			{
				TabPage old = tabControl.TabPages[1];
				tabControl.TabPages.Remove(old);
				old.Dispose();
			}
			SortedList dictionary = GetTranslatedTexts();
			QuestionnaireDefinition qd = m_ActiveQuestionnaire.Definition;
			foreach (string name in qd.AddInDictionary.Keys)
			{
				if (name == IOIHANormsAddIn && QuestionnaireConfigurationData.Instance.ShowIOIHANorms == false)
					continue;
				Control control = CreateAddIn(qd, name, QMLCID);
				IQuestionnaireAddIn addIn = (IQuestionnaireAddIn)control;
				addIn.SetDictionary(dictionary);
				addIn.Patient = CurrentPatient;
				addIn.QuestionnaireData = m_ActiveQuestionnaire.Xml;
				TabPage page = new TabPage(addIn.AddInNameX(QMLCID));
				page.Controls.Add(control);
				tabControl.TabPages.Add(page);
			}
			ResizeTabPages();
		}

		/// <summary>
		/// The add-in of the definition, made for the locale; its namespace is its name:
		/// &lt;name&gt;.MainControl(int localeID).
		/// </summary>
		internal static Control CreateAddIn(QuestionnaireDefinition qd, string name, int localeID)
		{
			return (Control)Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(qd.GetAddInPath(name)).GetType(name + ".MainControl"), new object[] { localeID });
		}

		public void InitializeModule()
		{
			try
			{
				LoadQuestionnaireList();
			}
			catch (Exception e)
			{
				m_StartupException = e;
			}
			CheckForStartupException();
		}

		/// <returns>false when the module could not start; the error is reported</returns>
		private bool CheckForStartupException()
		{
			if (m_StartupException != null)
				ReportError(StringTable.strErrorStartModule, m_StartupException.Message, m_StartupException);
			return m_StartupException == null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.questionnaireTabPage = new System.Windows.Forms.TabPage();
			this.m_AxWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.m_Loading = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
			this.tabControl.SuspendLayout();
			this.questionnaireTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { this.statusBarPanel });
			this.statusBar.ShowPanels = true;
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.questionnaireTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_OnChanged);
			this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
			// 
			// questionnaireTabPage
			// 
			this.questionnaireTabPage.Controls.Add(this.m_Loading);
			this.questionnaireTabPage.Controls.Add(this.m_AxWebBrowser);
			this.questionnaireTabPage.Name = "questionnaireTabPage";
			// 
			// m_Loading
			// 
			this.m_Loading.Name = "m_Loading";
			this.m_Loading.Text = StringTable.strLoading;
			this.m_Loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_Loading.Visible = false;
			// 
			// QuestionnaireControl
			// 
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusBar);
			this.Name = "QuestionnaireControl";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
			this.questionnaireTabPage.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetSize(Size s)
		{
			this.Size = s;
		}

		private static float scaleFactor = 1;

		/// <summary>
		/// The screen's vertical dots per inch against the 96 the layouts are made for.
		/// </summary>
		public static float GetScaleFactor()
		{
			return scaleFactor;
		}

		private void SetScaleFactor()
		{
			using (Graphics g = this.CreateGraphics())
				scaleFactor = g.DpiY / 96f;
		}

		/// <summary>
		/// The browser, the loading label and the add-ins fill their pages.
		/// </summary>
		private void ResizeTabPages()
		{
			foreach (TabPage page in tabControl.TabPages)
				foreach (Control control in page.Controls)
					control.Size = tabControl.DisplayRectangle.Size;
		}

		/// <summary>
		/// The active questionnaire's texts (key -> text) in the language QMLCID.
		/// </summary>
		private SortedList GetTranslatedTexts()
		{
			QuestionnaireDefinition qd = m_ActiveQuestionnaire.Definition;
			LanguageReader reader = new LanguageReader();
			reader.LoadQ(System.IO.Path.Combine(qd.HomeDirectory, qd.LanguageFile), new CultureInfo(QMLCID).Name, QMLCID.ToString());
			return reader.TranslatedTexts;
		}

		/// <summary>
		/// The record's XML goes to the current action's PublicData as UTF-8 bytes, the generated
		/// data of the add-in that makes it (e.g. APHAB's analysis XML) to PrivateData, also UTF-8.
		/// </summary>
		private void OnSaveQuestionnaire()
		{
			CurrentAction.Type = CurrentTypeID;
			CurrentAction.PublicData = System.Text.Encoding.UTF8.GetBytes(m_ActiveQuestionnaire.Xml);
			IQuestionnaireAddIn addIn = XmlGeneratingAddIn();
			if (addIn != null)
			{
				addIn.QuestionnaireData = m_ActiveQuestionnaire.Xml;
				addIn.UpdateData();
				CurrentAction.PrivateData = System.Text.Encoding.UTF8.GetBytes(addIn.GeneratedData);
			}
			CurrentAction.SetNotDirty();
		}

		/// <summary>
		/// The questionnaire of the current type, with the answers of a saved action (PublicData,
		/// UTF-8 bytes) or none; an uninstalled type is reported and gives null.
		/// </summary>
		private Questionnaire CreateNewActiveQuestionnaire(AxSHDocVw.AxWebBrowser axWebBrowser, QuestionnaireNoahActionModel action)
		{
			QuestionnaireDefinition qd = theQuestionnaireDictionary.GetValueFromKey(((int)CurrentTypeID).ToString());
			if (qd == null)
			{
				ReportError(StringTable.strErrorQuestionnaireNotInstalled, CurrentTypeID.ToString(), ModuleErrorCode.QuestionnaireNotInstalled);
				return null;
			}
			Questionnaire questionnaire = new Questionnaire(axWebBrowser, qd, QMLCID, action.PublicData == null ? null : System.Text.Encoding.UTF8.GetString((byte[])action.PublicData));
			questionnaire.StateEvent += new EventHandler<StateEventArgs>(QuestionnaireControl_StateEvent);
			return questionnaire;
		}

		/// <summary>
		/// Ctrl+N, Ctrl+S and Ctrl+P are handed to the module as OnAcceleratorN, S and P.
		/// </summary>
		public void DoAccelerator(uint acceleratorKey)
		{
			QMGuiEventHandler handler = null;
			switch ((Keys)acceleratorKey)
			{
				case Keys.N: handler = OnAcceleratorN; break;
				case Keys.S: handler = OnAcceleratorS; break;
				case Keys.P: handler = OnAcceleratorP; break;
			}
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public bool ShowHelp()
		{
			return ShowQuestionnaireSpecificHelp();
		}
 
		/// <summary>
		/// The add-ins show the patient's new name and birth date.
		/// </summary>
		public void RunPatientPropertiesUpdated()
		{
			for (int i = 1; i < tabControl.TabPages.Count; i++)
				((IQuestionnaireAddIn)tabControl.TabPages[i].Controls[0]).Patient = CurrentPatient;
			TabControl_OnChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The settings changed: the definitions and the add-ins of the open questionnaire are loaded again.
		/// </summary>
		public void ReloadConfigEvent(object sender, System.EventArgs args)
		{
			LoadQuestionnaireList();
			if (m_ActiveQuestionnaire != null)
				LoadQuestionnaireTabs();
		}

		///<summary>
		/// This a callback to print a questionnaire from SB
		///</summary>
		public void PrintActionFromSB()
		{
			new QuestionnairePrint().PrintFromSB(CurrentAction);
		}

		/// <summary>
		/// Returns the TabPage at the specified index
		/// </summary>
		/// <param name="index">index of TabPage to retrieve</param>
		/// <returns>TabPage at index</returns>
		private TabPage GetPrintTabPage(int index)
		{
			return tabControl.TabPages[index];
		}

		/// <summary>
		/// The add-in of the tab page when it prints itself; null for the questionnaire page, which
		/// prints through the definition's print handler.
		/// </summary>
		private Control GetPrintTabControl(int index)
		{
			foreach (Control control in GetPrintTabPage(index).Controls)
			{
				if (control is IQuestionnairePrintAddIn)
				{
					return control;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the number of tab pages for printing
		/// </summary>
		/// <returns>Count of tab pages</returns>
		public int GetPrintTabCount()
		{
			return tabControl.TabPages.Count;
		}

		/// <summary>
		/// Returns the next highest tab name, for use by the printing interface
		/// </summary>
		/// <returns>next highest tab name, or null if there is no available tab</returns>
		public string GetNextPrintTabName()
		{
			if (printTabNameIndex < GetPrintTabCount())
			{
				return GetPrintTabPage(printTabNameIndex++).Text;
			}
			printTabNameIndex = 0;
			return null;
		}
		private int printTabNameIndex = 0;

		public void HideQuestionnaireControl()
		{
			m_ActiveQuestionnaire = null;
			m_ActiveQ = null;
			this.Hide();
		}

		public void Save()
		{
			if (m_ActiveQuestionnaire != null)
				OnSaveQuestionnaire();
		}

		/// <summary>
		/// Create new the questionnaire, or open the saved one of action (its PublicData); the
		/// action's answers are kept there on Save.
		/// </summary>
		public void NewQuestionnaire(QuestionnaireNoahActionModelType typeID, int LCID, QuestionnaireNoahActionModel action)
		{
			CurrentAction = action;
			if (!OnNewQuestionnaire((int)typeID, LCID))
				HideQuestionnaireControl();
		}

		/// <summary>
		/// Sets a read-only questionnaire to edit and shows it in the status bar
		/// </summary>
		public void SetQuestionnaireStatusEdit()
		{
			if (CurrentAction.Mode == QuestionnaireNoahActionModelMode.ReadOnly)
				CurrentAction.Mode = QuestionnaireNoahActionModelMode.Edit;
			statusBarPanel.Text = StringTable.strQuestionnaireEdit;
		}


		/// <summary>
		/// Prints the selected tab page: the questionnaire through its definition's print handler,
		/// an add-in page through the add-in.
		/// </summary>
		public void Print()
		{
			if (m_ActiveQuestionnaire != null)
			{
				new QuestionnairePrint(GetPrintTabControl(tabControl.SelectedIndex), m_ActiveQuestionnaire.Xml, QMLCID.ToString(), m_ActiveQuestionnaire.Definition.TypeId).PrintQuestionnaire();
			}
		}

		/// <returns>the handler's answer: true when the user chose to edit; false without a handler</returns>
		public static bool UserClickedReadOnlyQuestionnaireForEdit()
		{
			if (ThisQuestionnaireControl.OnUserClickedReadOnlyQuestionnaireForEdit == null)
				return false;

			// Both arguments are passed as null, so handlers must not read them.
			return ThisQuestionnaireControl.OnUserClickedReadOnlyQuestionnaireForEdit(null, null);
		}

		/// <summary>
		/// QuestionnaireControl state raised event method.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">StateEventArgs</param>
		private void QuestionnaireControl_StateEvent(object sender, StateEventArgs e)
		{
			qState = e;
			CurrentAction.IsDirty = true;
		}

		/// <summary>
		/// Type None and LCID 0 take the user's default type and culture; the ones opened become
		/// the user's defaults.
		/// </summary>
		/// <returns>false when the questionnaire type is not installed</returns>
		private bool OnNewQuestionnaire(int typeID, int LCID)
		{
			UserSetupHandler userSetup = new UserSetupHandler();
			userSetup.Load();
			if (typeID == (int)QuestionnaireNoahActionModelType.None && userSetup.DefaultQType != null)
				typeID = (int)Enum.Parse(typeof(QuestionnaireNoahActionModelType), userSetup.DefaultQType);
			if (LCID == 0 && userSetup.DefaultQCulture != null)
				LCID = new CultureInfo(userSetup.DefaultQCulture).LCID;
			CurrentTypeID = (QuestionnaireNoahActionModelType)typeID;
			QMLCID = LCID;

			m_Loading.Show();
			m_ActiveQuestionnaire = m_ActiveQ = CreateNewActiveQuestionnaire(m_AxWebBrowser, CurrentAction);
			if (m_ActiveQuestionnaire != null)
			{
				questionnaireTabPage.Text = m_ActiveQuestionnaire.Definition.TypeName;
				statusBarPanel.Text = CurrentAction.Mode == QuestionnaireNoahActionModelMode.ReadOnly ? StringTable.strQuestionnaireReadOnly : StringTable.strQuestionnaireEdit;
				tabControl.SelectedIndex = 0;
				LoadQuestionnaireTabs();
				userSetup.DefaultQType = CurrentTypeID.ToString();
				userSetup.DefaultQCulture = new CultureInfo(QMLCID).Name;
				userSetup.Save();
				this.Show();
			}
			m_Loading.Hide();
			return m_ActiveQuestionnaire != null;
		}

		public static void ReportError(string errorMessage, string errorDescription, Exception exception)
		{
			if (ThisQuestionnaireControl != null && ThisQuestionnaireControl.OnReportError != null)
				ThisQuestionnaireControl.OnReportError(ThisQuestionnaireControl, new QMGuiEventArgs(errorMessage, errorDescription, exception.HResult.ToString()));
		}


		/// <summary>
		/// Raises OnReportError with the code as a number, e.g. "8405248".
		/// </summary>
		public static void ReportError(string errorMessage, string errorDescription, ModuleErrorCode errorCode)
		{
			if (ThisQuestionnaireControl != null && ThisQuestionnaireControl.OnReportError != null)
				ThisQuestionnaireControl.OnReportError(ThisQuestionnaireControl, new QMGuiEventArgs(errorMessage, errorDescription, ((int)errorCode).ToString()));
		}

		/// <summary>
		/// The first add-in that generates data to be saved with the record.
		/// </summary>
		private IQuestionnaireAddIn XmlGeneratingAddIn()
		{
			for (int i = 1; i < tabControl.TabPages.Count; i++)
			{
				IQuestionnaireAddIn addIn = (IQuestionnaireAddIn)tabControl.TabPages[i].Controls[0];
				if (addIn.CanGenerateData)
					return addIn;
			}
			return null;
		}

		/// <summary>
		/// An add-in page shown gets the current answers.
		/// </summary>
		private void TabControl_OnChanged(object sender, System.EventArgs e)
		{
			if (tabControl.SelectedIndex < 1)
				return;
			IQuestionnaireAddIn addIn = (IQuestionnaireAddIn)tabControl.SelectedTab.Controls[0];
			if (addIn.NeedQuestionnaireData)
				addIn.QuestionnaireData = m_ActiveQuestionnaire.Xml;
			addIn.UpdateData();
		}

		/// <summary>
		/// Returns the shared static instance, which is null until something assigns
		/// theModulePreferences.
		/// </summary>
		public static ModulePreferences GetModulePreferences
		{
			get
			{
				return theModulePreferences;
			}
		}

		/// <summary>
		/// Returns the shared static dictionary, which is null until something assigns
		/// theQuestionnaireDictionary.
		/// </summary>
		public static QuestionnaireDictionary GetQuestionnaireTypes
		{
			get
			{
				return theQuestionnaireDictionary;
			}
		}

		/// <returns>false when the active questionnaire has no help file</returns>
		public static bool ShowQuestionnaireSpecificHelp()
		{
			if (m_ActiveQ == null || string.IsNullOrEmpty(m_ActiveQ.Definition.HelpFilename))
				return false;
			Help.ShowHelp(ThisQuestionnaireControl, System.IO.Path.Combine(m_ActiveQ.Definition.HomeDirectory, m_ActiveQ.Definition.HelpFilename));
			return true;
		}

		private void tabControl_Resize(object sender, System.EventArgs e)
		{
			ResizeTabPages();
		}

		/// <summary>
		/// Not while the open questionnaire has answers that are not saved.
		/// </summary>
		public bool CanSwitchPatient()
		{
			return CurrentAction == null || !CurrentAction.IsDirty;
		}

		public bool AcceptToDisconnect()
		{
			return CanSwitchPatient();
		}
	}
}
