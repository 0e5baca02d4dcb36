using System;
namespace QMGui
{
	/// <summary>
	/// Summary description for QMGuiEventArgs.
	/// </summary>
	public class QMGuiEventArgs: EventArgs
	{
		public string ErrorMessage; 
		public string ErrorDescription;
		/// <summary>
		/// The error code is stored as text, so callers holding a numeric or enum code must convert
		/// it first.
		/// </summary>
		public string ErrorCode;

		/// <summary>
		/// The parameter order is message, description, code, and that is not the order in which
		/// the fields are assigned, so named arguments help avoid swapping them.
		/// </summary>
		public QMGuiEventArgs(string errorMessage, string errorDescription, string errorCode)
		{
			ErrorCode = errorCode;
			ErrorMessage = errorMessage;
			ErrorDescription = errorDescription;
		}
	}
}

namespace QMGui
{
	/// <summary>
	/// Handler of the control's events; the answer tells the control whether the handler did what
	/// was asked.
	/// </summary>
	public delegate bool QMGuiEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Raised when the state of the active questionnaire changes.
	/// </summary>
	public class StateEventArgs : EventArgs
	{
	}
}
