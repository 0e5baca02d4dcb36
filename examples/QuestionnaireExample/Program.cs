// Does the module window's part for the questionnaire control and no more: a form holding the
// control for a patient, a new questionnaire or a saved record, the user's clicks played through
// the browser stand-in, an add-in tab shown, the record saved. The arguments are steps done in order:
//   patient=First,Last,1950-04-02   new=IOIHA,1033   open=APHAB,1033,record.xml
//   click=Q1.A1.B   click=G1.I3,2024-01-05   tab=1   save=record.xml   print   printsaved   help   quit
//   set=ShowIOIHANorms,false   set=PrintIncludeIOIHANorms,true
// print prints the tab shown (the questionnaire or an add-in's page), printsaved the saved record,
// help shows the questionnaire's help page (as F1 in the module) and prints whether there is one,
// set changes a setting as the settings view does.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using QMGui;
using QuestionnaireComponents;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		Form form = new Form { Text = "Questionnaire", Size = new System.Drawing.Size(1000, 760) };
		QuestionnaireControl control = new QuestionnaireControl { Dock = DockStyle.Fill };
		form.Controls.Add(control);
		control.OnReportError += (sender, e) => { QMGuiEventArgs error = (QMGuiEventArgs)e; Console.Error.WriteLine(error.ErrorCode + " " + error.ErrorMessage + " " + error.ErrorDescription); return true; };
		QuestionnaireControl.CurrentUser = new QuestionnaireNoahUser(Environment.UserName, "", null);
		QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel();
		// The module loads the settings from the host; here the IOI-HA print includes its score.
		QuestionnaireConfigurationData.Instance = new QuestionnaireConfigurationData { PrintIncludeIOIHAScore = true };
		// A changed setting reloads the control as in the module.
		QuestionnaireConfigurationData.Instance.ReloadConfig += control.ReloadConfigEvent;
		AxWebBrowser browser = control.tabControl.TabPages[0].Controls.OfType<AxWebBrowser>().First();

		form.Shown += (sender, e) =>
		{
			control.InitializeModule();
			foreach (string arg in args)
			{
				string[] v = arg.Substring(arg.IndexOf('=') + 1).Split(new[] { ',' }, 3);
				switch (arg.Split('=')[0])
				{
					case "patient": QuestionnaireControl.CurrentPatient = new QMGuiPatient { FirstName = v[0], LastName = v[1], BirthDate = DateTime.Parse(v[2]) }; break;
					case "open": action.PublicData = File.ReadAllBytes(v[2]); goto case "new";
					case "new": QuestionnaireControl.LanguageID = int.Parse(v[1]); control.NewQuestionnaire((QuestionnaireNoahActionModelType)Enum.Parse(typeof(QuestionnaireNoahActionModelType), v[0]), int.Parse(v[1]), action); break;
					case "click": browser.ClickElement(v[0], v.Length > 1 ? string.Join(",", v.Skip(1)) : null); break;
					case "tab": control.tabControl.SelectedIndex = int.Parse(v[0]); break;
					case "save": control.Save(); File.WriteAllBytes(v[0], (byte[])action.PublicData); break;
					case "print": control.Print(); break;
					case "printsaved": control.PrintActionFromSB(); break;
					case "help": Console.WriteLine(control.ShowHelp()); break;
					case "set": typeof(QuestionnaireConfigurationData).GetProperty(v[0]).SetValue(QuestionnaireConfigurationData.Instance, bool.Parse(v[1])); break;
					case "quit": form.BeginInvoke(new Action(form.Close)); break;
				}
			}
		};
		Application.Run(form);
	}
}
