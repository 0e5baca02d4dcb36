/*
 * Works out default folder paths from the location of the loaded assembly. Both paths can later be
 * replaced through their setters.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QMGui
{
	/// <summary>
	/// Summary description for ModulePreferences.
	/// </summary>
	public class ModulePreferences
	{
		private string m_strInstallDir;
		private string m_strQuestionnaireDefDir;

		public ModulePreferences()
		{
			this.LoadDefaultPreferences();
		}

		#region PrivateFunctions

		private void LoadDefaultPreferences()
		{
			// For an assembly loaded from "dir\Module.dll", the install directory becomes "dir"
			// and the questionnaire directory becomes "dir\Questionnaires". Setting InstallDir
			// later does not recompute the questionnaire directory.
			m_strInstallDir = Path.GetDirectoryName(typeof(ModulePreferences).Assembly.Location);
			m_strQuestionnaireDefDir = Path.Combine(m_strInstallDir, "Questionnaires");
		}

		#endregion

		#region Properties
		public string QuestionnaireDefDir
		{
			set
			{
				m_strQuestionnaireDefDir = value;
			}
			get
			{
				return m_strQuestionnaireDefDir;
			}
		}

		public string InstallDir
		{
			set
			{
				m_strInstallDir = value;
			}
			get
			{
				return m_strInstallDir;
			}
		}
		#endregion

	}
}
