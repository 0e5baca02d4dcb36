using System.Runtime.Serialization.Formatters.Binary;

namespace QMGui
{
	/// <summary>
	/// Summary description for ModulePreferences.
	/// </summary>
	public class ModulePreferences
	{
		/// <summary>
		/// Both folders are null until a caller assigns them, since LoadDefaultPreferences sets
		/// nothing.
		/// </summary>
		private string m_strInstallDir;
		private string m_strQuestionnaireDefDir;

		public ModulePreferences()
		{
			this.LoadDefaultPreferences();
		}

		#region PrivateFunctions

		private void LoadDefaultPreferences()
		{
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
