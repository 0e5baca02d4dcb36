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
		public const int ManufactureId = 1;
		public const Int16 DataTypeCode = 259;
		/// <summary>
		/// Packs the manufacturer id into the high 16 bits and the module id into the low 16 bits:
		/// 1 * 65536 + 70 = 65606.
		/// </summary>
		public const int ManufactureModuleId = (ManufactureId * 65536) + ModuleId;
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

				// ThisQuestionnaireControl must be assigned before this setter runs, otherwise the
				// member access throws NullReferenceException. The thread cultures are already
				// changed by that point.
				if (ThisQuestionnaireControl.m_ActiveQuestionnaire != null)
				{
					// Store current language id
					ThisQuestionnaireControl.m_ActiveQuestionnaire.SetModuleLanguageID(value);

					// Refresh the languages in the dictionary
					ThisQuestionnaireControl.m_ActiveQuestionnaire.GetQuestionnaireLanguages();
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
		}

		private static void HandleUnhandled(object sender, System.UnhandledExceptionEventArgs args)
		{
		}

		public static void LoadQuestionnaireList()
		{
		}

		public void LoadQuestionnaireTabs()
		{
		}

		public void InitializeModule()
		{
		}

		private bool CheckForStartupException()
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
		}

		private void InitializeComponent()
		{
		}

		public void SetSize(Size s)
		{
		}

		public static float GetScaleFactor()
		{
			return 0;
		}

		private void SetScaleFactor()
		{
		}

		private void ResizeTabPages()
		{
		}

		private SortedList GetLanguageReader()
		{
			return null;
		}

		private void OnSaveQuestionnaire()
		{
		}

		private Questionnaire CreateNewActiveQuestionnaire(AxSHDocVw.AxWebBrowser axWebBrowser, QuestionnaireNoahActionModel action)
		{
			return null;
		}

		public void DoAccelerator(uint acceleratorKey)
		{
		}

		public bool ShowHelp()
		{
			return true;
		}
 
		public void RunPatientPropertiesUpdated()
		{
		}

		public void ReloadConfigEvent(object sender, System.EventArgs args)
		{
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
		}

		public void Save()
		{
		}

		/// <summary>
		/// Create new the questionnaire
		/// </summary>
		public void NewQuestionnaire(QuestionnaireNoahActionModelType typeID, int LCID, QuestionnaireNoahActionModel action)
		{
		}

		/// <summary>
		/// Updates Title Text for each TabPage, Updates all menu item strings
		/// </summary>
		public void SetQuestionnaireStatusEdit()
		{
		}


		public void Print()
		{
		}

		public static bool UserClickedReadOnlyQuestionnaireForEdit()
		{
			// Raising the event directly requires at least one subscriber. With none attached, the
			// call throws NullReferenceException. Both arguments are passed as null, so handlers
			// must not read them.
			ThisQuestionnaireControl.OnUserClickedReadOnlyQuestionnaireForEdit(null, null);

			// Always returns false, whatever the handlers did.
			return false;
		}

		/// <summary>
		/// QuestionnaireControl state raised event method.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">StateEventArgs</param>
		private void QuestionnaireControl_StateEvent(object sender, StateEventArgs e)
		{
		}

		private bool OnNewQuestionnaire(int typeID, int LCID)
		{
			return true;
		}

		public static void ReportError(string errorMessage, string errorDescription, Exception exception)
		{
		}


		public static void ReportError(string errorMessage, string errorDescription, ModuleErrorCode errorCode)
		{
		}

		private IQuestionnaireAddIn XmlGeneratingAddIn()
		{
			return null;
		}

		private void TabControl_OnChanged(object sender, System.EventArgs e)
		{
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

		public static bool ShowQuestionnaireSpecificHelp()
		{
			return true;
		}

		private void tabControl_Resize(object sender, System.EventArgs e)
		{
		}

		public bool CanSwitchPatient()
		{
			return true;
		}

		public bool AcceptToDisconnect()
		{
			return true;
		}
	}
}
