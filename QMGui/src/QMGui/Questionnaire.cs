using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using QuestionnaireComponents;

namespace QMGui
{
	/// <summary>
	/// The active questionnaire: the answers of one record, shown through its definition's start
	/// page in the browser.
	/// </summary>
	public class Questionnaire
	{
		private AxSHDocVw.AxWebBrowser m_Browser;
		private QuestionnaireDefinition m_Definition;
		private int m_LanguageID;
		// The record as Schemas.Questionnaire XML; an Answer element exists only while it is selected.
		private XmlDocument m_Xml = new XmlDocument();

		public event EventHandler<StateEventArgs> StateEvent;

		/// <param name="xml">the saved record, or null for a new one</param>
		public Questionnaire(AxSHDocVw.AxWebBrowser browser, QuestionnaireDefinition definition, int languageID, string xml)
		{
			m_Browser = browser;
			m_Definition = definition;
			m_LanguageID = languageID;
			if (xml == null)
			{
				Schemas.Questionnaire q = new Schemas.Questionnaire();
				q.HeaderInformation = new Schemas.QuestionnaireHeaderInformation();
				q.HeaderInformation.TypeId = definition.TypeId;
				q.HeaderInformation.Version = definition.XmlVersion;
				q.UserInput = new Schemas.QuestionnaireUserInput();
				q.UserInput.GeneralInformations = new Schemas.QuestionnaireUserInputInformation[0];
				q.UserInput.Questions = new Schemas.QuestionnaireUserInputQuestion[0];
				using (XmlWriter writer = m_Xml.CreateNavigator().AppendChild())
					new XmlSerializer(typeof(Schemas.Questionnaire)).Serialize(writer, q);
			}
			else
				m_Xml.LoadXml(xml);
			ShowStartPage();
		}

		public QuestionnaireDefinition Definition
		{
			get { return m_Definition; }
		}

		/// <summary>
		/// The record to save: /Questionnaire/UserInput/Questions/Question[@Id]/Answers/Answer[@Id][@Value]
		/// and GeneralInformations/Information[@Id][@Value].
		/// </summary>
		public string Xml
		{
			get { return m_Xml.OuterXml; }
		}

		public void SetModuleLanguageID(int lcid)
		{
			m_LanguageID = lcid;
		}

		/// <summary>
		/// Shows the start page of the language folder (named in English, e.g. "German"), or of the
		/// definition's default language when the questionnaire does not have that language.
		/// </summary>
		public void ShowStartPage()
		{
			string language = new CultureInfo(m_LanguageID).Parent.EnglishName;
			if (!m_Definition.SupportedLanguages.Contains(language))
				language = m_Definition.DefaultLanguage;
			m_Browser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(OnDocumentComplete);
			m_Browser.Navigate(Path.Combine(m_Definition.HomeDirectory, language, m_Definition.StartPage));
		}

		private void OnDocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			m_Browser.DocumentComplete -= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(OnDocumentComplete);
			new DHtmlSetupEvent(m_Browser.Document).OnClickDocument += new DHtmlEventHandler(OnClickDocument);
			// The browser hands the keys pressed in the page to the host through its UI handler.
			((MsHtmHstInterop.ICustomDoc)m_Browser.Document).SetUIHandler(new DocHostUIHandlerImplementation(null));
			foreach (XmlElement node in m_Xml.SelectNodes("//Answer | //Information"))
				Show(node, true);
		}

		/// <summary>
		/// A click on an answer (Q1.A1.B) selects it and clears the other answers of its question and
		/// time group (Q1.A1.*); a click on an information field (G1.I3, Q8.I1) keeps its text, or
		/// toggles it between True and False for a check box.
		/// </summary>
		private void OnClickDocument()
		{
			mshtml.IHTMLElement element = ((mshtml.IHTMLDocument2)m_Browser.Document).activeElement;
			Match answer = Regex.Match(element.id ?? "", @"^(Q\d+\.A\d+\.)\w+$");
			if (!answer.Success && !Regex.IsMatch(element.id ?? "", @"^[GQ]\d+\.I\d+$"))
				return;
			if (QuestionnaireControl.CurrentAction.Mode == QuestionnaireNoahActionModelMode.ReadOnly)
			{
				if (!QuestionnaireControl.UserClickedReadOnlyQuestionnaireForEdit())
					return;
				QuestionnaireControl.ThisQuestionnaireControl.SetQuestionnaireStatusEdit();
			}

			string id = element.id.Substring(0, element.id.IndexOf('.'));
			XmlElement userInput = Child(m_Xml.DocumentElement, "UserInput", null);
			XmlElement parent = id.StartsWith("G") ? Child(userInput, "GeneralInformations", null) : Child(Child(userInput, "Questions", null), "Question", id);
			XmlElement node;
			if (answer.Success)
			{
				parent = Child(parent, "Answers", null);
				foreach (XmlElement old in parent.SelectNodes("Answer[starts-with(@Id,'" + answer.Groups[1].Value + "')]").Cast<XmlElement>().ToList())
				{
					parent.RemoveChild(old);
					Show(old, false);
				}
				node = Child(parent, "Answer", element.id);
				node.SetAttribute("Value", "1");
			}
			else
			{
				node = Child(parent, "Information", element.id);
				node.SetAttribute("Value", (string)element.getAttribute("type", 0) == "checkbox" ? (node.GetAttribute("Value") != "True").ToString() : (string)element.getAttribute("value", 0));
			}
			Show(node, true);

			if (StateEvent != null)
				StateEvent(this, new StateEventArgs());
		}

		/// <summary>
		/// The child element of that name (and Id), made when missing.
		/// </summary>
		private XmlElement Child(XmlElement parent, string name, string id)
		{
			XmlElement child = (XmlElement)parent.SelectSingleNode(id == null ? name : name + "[@Id='" + id + "']");
			if (child == null)
			{
				child = m_Xml.CreateElement(name);
				if (id != null)
					child.SetAttribute("Id", id);
				parent.AppendChild(child);
			}
			return child;
		}

		/// <summary>
		/// Shows an answer or information of the record on the page.
		/// </summary>
		private void Show(XmlElement node, bool selected)
		{
			mshtml.IHTMLElement element = ((mshtml.IHTMLDocument3)m_Browser.Document).getElementById(node.GetAttribute("Id"));
			if (element == null)
				return;
			if (node.Name == "Information" && (string)element.getAttribute("type", 0) != "checkbox")
				element.setAttribute("value", node.GetAttribute("Value"), 0);
			else if (selected && node.GetAttribute("Value") != "False")
				element.setAttribute("checked", "checked", 0);
			else
				element.removeAttribute("checked", 0);
		}
	}
}
