using System;
using System.Collections;

namespace QMGui
{
	/// <summary>
	/// Class to display today's date.
	/// Used for displaying data on the Demographics page.
	/// To display the date in Spanish the Month keys have to be localized to Spanish in the 
	/// questionnaire's language file.
	/// </summary>
	public class QuestionnaireDate
	{
		/// <summary>
		/// This keeps the caller's list by reference, so later changes to that list show in the
		/// dates built here.
		/// </summary>
		private SortedList m_LanguageDictionary; 
		
		/// <summary>
		/// A null dictionary is stored as given. Nothing here checks it.
		/// </summary>
		public QuestionnaireDate(SortedList languageDictionary)
		{
			m_LanguageDictionary = languageDictionary;
		}

		private string PadZero(long num)
		{
			return num < 10 ? "0" + num : num.ToString();
		}

		/// <summary>
		/// Day, month name (key "Month1".."Month12" of the language dictionary) and year.
		/// </summary>
		public string ConstructDate(long day, long month, long year)
		{
			return PadZero(day) + " " + m_LanguageDictionary["Month" + month] + " " + year;
		}

		public string GetTimeNow()
		{
			return PadZero(DateTime.Now.Hour) + ":" + PadZero(DateTime.Now.Minute);
		}
	}
}
