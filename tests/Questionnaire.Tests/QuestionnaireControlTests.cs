/*
 * These tests drive a questionnaire control through the browser page it hosts. A shared helper
 * sets a patient and a fresh configuration, then opens a record. Clicks are sent to page elements
 * by id, and each saved byte array is decoded as UTF-8 XML to check the header, the answers and
 * the analysis. The control's statics carry over between tests, so any test that changes the
 * language restores it.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using AxSHDocVw;
using QMGui;
using QuestionnaireComponents;
using Xunit;

// The control keeps its patient, user, action and language in statics: tests that use it share this collection.
[Collection("QuestionnaireControl")]
public class QuestionnaireControlTests
{
	/// <summary>
	/// The statics are set before the control is built, and InitializeModule runs before
	/// NewQuestionnaire. 1033 is the en-US locale id the record opens in.
	/// </summary>
	static QuestionnaireControl Open(QuestionnaireNoahActionModelType type, QuestionnaireNoahActionModel action)
	{
		QuestionnaireControl.CurrentPatient = new QMGuiPatient { FirstName = "Ann", LastName = "Lee", BirthDate = new DateTime(1950, 4, 2) };
		QuestionnaireConfigurationData.Instance = new QuestionnaireConfigurationData();    // no setting stored
		QuestionnaireControl control = new QuestionnaireControl();
		control.InitializeModule();
		control.NewQuestionnaire(type, 1033, action);
		return control;
	}

	static AxWebBrowser Browser(QuestionnaireControl control)
	{
		// Single fails here if the first tab does not hold exactly one browser, so a missing page
		// shows up before any click.
		return control.tabControl.TabPages[0].Controls.OfType<AxWebBrowser>().Single();
	}

	static object Shown(AxWebBrowser browser, string id, string attribute)
	{
		// An option that is not chosen has no checked attribute, and the tests read that absence
		// as null.
		return ((mshtml.IHTMLDocument3)browser.Document).getElementById(id).getAttribute(attribute, 0);
	}

	static XmlDocument Saved(object data)
	{
		XmlDocument xml = new XmlDocument();
		// The action stores raw bytes, so they are decoded before parsing; a null array makes
		// GetString throw.
		xml.LoadXml(Encoding.UTF8.GetString((byte[])data));
		return xml;
	}

	[Fact]
	public void NewIoihaRecordFilledByClicksIsSavedAndReachesTheNormsTab()
	{
		QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel();
		QuestionnaireControl control = Open(QuestionnaireNoahActionModelType.IOIHA, action);
		AxWebBrowser browser = Browser(control);
		browser.ClickElement("Q1.A1.B");
		browser.ClickElement("Q1.A1.D");    // same question and time group: replaces B
		browser.ClickElement("Q8.A1.C");
		browser.ClickElement("G1.I3", "2024-01-05");
		Assert.Null(Shown(browser, "Q1.A1.B", "checked"));
		Assert.Equal("checked", Shown(browser, "Q1.A1.D", "checked"));
		// Unsaved clicks block a patient switch until Save runs.
		Assert.False(control.CanSwitchPatient());

		control.Save();
		Assert.True(control.CanSwitchPatient());
		XmlDocument saved = Saved(action.PublicData);
		Assert.Equal("2", saved.SelectSingleNode("/Questionnaire/HeaderInformation/TypeId").InnerText);
		// Only answers whose Value is 1 are listed, in document order. Q1.A1.B is gone because D
		// replaced it, which leaves D and Q8.A1.C.
		Assert.Equal(new[] { "Q1.A1.D", "Q8.A1.C" }, saved.SelectNodes("/Questionnaire/UserInput/Questions/Question/Answers/Answer[@Value='1']/@Id").Cast<XmlNode>().Select(n => n.Value));
		Assert.Equal("2024-01-05", saved.SelectSingleNode("/Questionnaire/UserInput/GeneralInformations/Information[@Id='G1.I3']/@Value").Value);
		// An IOIHA record saves no private data, unlike the APHAB record in the next test.
		Assert.Null(action.PrivateData);

		control.tabControl.SelectedIndex = 1;
		IQuestionnaireAddIn norms = (IQuestionnaireAddIn)control.tabControl.SelectedTab.Controls[0];
		Assert.IsType<AddInIOIHA.MainControl>(norms);
		// The norms add-in gets exactly the XML string that was saved.
		Assert.Equal(saved.OuterXml, norms.QuestionnaireData);

		// The settings hide the norms: reloaded as in the module, the record has only its questionnaire tab.
		QuestionnaireConfigurationData.Instance.ReloadConfig += control.ReloadConfigEvent;
		QuestionnaireConfigurationData.Instance.ShowIOIHANorms = false;
		Assert.Equal(1, control.tabControl.TabPages.Count);
	}

	[Fact]
	public void AphabRecordSavesItsAnalysisBesideTheAnswers()
	{
		QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel();
		AxWebBrowser browser = Browser(Open(QuestionnaireNoahActionModelType.APHAB, action));
		browser.ClickElement("Q4.A1.A");
		browser.ClickElement("Q4.A2.E");
		browser.ClickElement("G1.I6");      // a check box: True, then False
		browser.ClickElement("G1.I6");

		// The static instance is the control that Open just created, so saving through it saves
		// this record.
		QuestionnaireControl.ThisQuestionnaireControl.Save();
		XmlDocument saved = Saved(action.PublicData);
		// A1 and A2 are separate groups of Q4, so the second click does not replace the first and
		// two answers are saved.
		Assert.Equal(2, saved.SelectNodes("//Question[@Id='Q4']/Answers/Answer").Count);
		// The check box was clicked twice, so it is saved as False rather than left out.
		Assert.Equal("False", saved.SelectSingleNode("//Information[@Id='G1.I6']/@Value").Value);
		Assert.Equal("AphabData", Saved(action.PrivateData).DocumentElement.Name);
	}

	[Fact]
	public void SavedRecordOpensWithItsAnswersAndIsEditedOnlyWhenTheUserChoosesTo()
	{
		QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel();
		action.Mode = QuestionnaireNoahActionModelMode.ReadOnly;
		// The record has Q2.A1.E chosen and a date in G1.I3, and both must appear once it opens.
		action.PublicData = Encoding.UTF8.GetBytes("<Questionnaire><HeaderInformation><TypeId>2</TypeId><Version>1.0</Version></HeaderInformation><UserInput>" +
			"<GeneralInformations><Information Id=\"G1.I3\" Value=\"2024-01-05\" /></GeneralInformations>" +
			"<Questions><Question Id=\"Q2\"><Answers><Answer Id=\"Q2.A1.E\" Value=\"1\" /></Answers></Question></Questions></UserInput></Questionnaire>");
		QuestionnaireControl control = Open(QuestionnaireNoahActionModelType.IOIHA, action);
		AxWebBrowser browser = Browser(control);
		Assert.Equal("checked", Shown(browser, "Q2.A1.E", "checked"));
		Assert.Null(Shown(browser, "Q2.A1.D", "checked"));
		Assert.Equal("2024-01-05", Shown(browser, "G1.I3", "value"));

		bool edit = false;
		// The handler's return value decides the click: false leaves the read-only answer
		// unchanged, true switches the action to Edit and applies the click.
		control.OnUserClickedReadOnlyQuestionnaireForEdit += (sender, e) => edit;
		browser.ClickElement("Q2.A1.D");
		Assert.Equal("checked", Shown(browser, "Q2.A1.E", "checked"));
		edit = true;
		browser.ClickElement("Q2.A1.D");
		Assert.Equal(QuestionnaireNoahActionModelMode.Edit, action.Mode);

		control.Save();
		Assert.Equal("Q2.A1.D", Saved(action.PublicData).SelectSingleNode("//Question[@Id='Q2']/Answers/Answer/@Id").Value);
	}

	[Fact]
	public void SwitchingTheLanguageReloadsPageAndAddIns()
	{
		QuestionnaireControl control = Open(QuestionnaireNoahActionModelType.IOIHA, new QuestionnaireNoahActionModel());
		AxWebBrowser browser = Browser(control);
		browser.ClickElement("Q1.A1.C");
		object page = browser.Document;
		object addIn = control.tabControl.TabPages[1].Controls[0];
		try
		{
			// en-GB: no page of its own, the default language's page is shown again
			QuestionnaireControl.LanguageID = 2057;
			// Switching the language replaces the page document and the add-in control but keeps
			// the answer, the two tabs and the new locale id.
			Assert.NotSame(page, browser.Document);
			Assert.Equal("checked", Shown(browser, "Q1.A1.C", "checked"));
			Assert.NotSame(addIn, control.tabControl.TabPages[1].Controls[0]);
			Assert.Equal(2, control.tabControl.TabPages.Count);
			Assert.Equal(2057, control.QMLCID);
		}
		finally
		{
			// LanguageID is static, so it is reset even if an assertion fails.
			QuestionnaireControl.LanguageID = 1033;
		}
	}

	[Fact]
	public void UnknownTypeIsReportedAndNoneOpensTheUsersDefault()
	{
		QuestionnaireControl.CurrentUser = new QuestionnaireNoahUser("user", "U", null);
		QMGuiEventArgs error = null;
		QuestionnaireControl control = new QuestionnaireControl();
		control.OnReportError += (sender, e) => { error = (QMGuiEventArgs)e; return true; };
		control.InitializeModule();
		control.NewQuestionnaire(QuestionnaireNoahActionModelType.None, 0, new QuestionnaireNoahActionModel());
		// With no current type, None reports the error code as its integer text and leaves no
		// questionnaire active.
		Assert.Equal(((int)ModuleErrorCode.QuestionnaireNotInstalled).ToString(), error.ErrorCode);
		Assert.Null(control.m_ActiveQuestionnaire);

		control.NewQuestionnaire(QuestionnaireNoahActionModelType.APHAB, 1033, new QuestionnaireNoahActionModel());
		// None with language 0 keeps the APHAB type and the 1033 language of the record opened
		// before it.
		control.NewQuestionnaire(QuestionnaireNoahActionModelType.None, 0, new QuestionnaireNoahActionModel());
		Assert.Equal(QuestionnaireNoahActionModelType.APHAB, QuestionnaireControl.CurrentTypeID);
		Assert.Equal(1033, control.QMLCID);
	}

	[Fact]
	public void TestFormReleasesItsWindowWhenDisposed()
	{
		TestForm form = new TestForm();
		form.Show();
		form.Dispose();
		Assert.True(form.IsDisposed);
		// Disposing the shown form must also destroy its window handle.
		Assert.False(form.IsHandleCreated);
	}
}
