using System;

namespace QMGui
{
	/// <summary>
	/// The patient a questionnaire is filled in for, as the add-ins and print handlers show it.
	/// </summary>
	public class QMGuiPatient
	{
		public string FirstName;
		public string LastName;
		public DateTime BirthDate;
	}
}
