// Stand-in for the maker's shared control library Privevex.Noah.ExternalComponents: the control
// error event, its own message box (shown here with a WinForms box) and date-input defaults.
using System;

namespace Privevex.Noah.ExternalComponents
{
	public delegate void ControlsErrorEventHandler(object sender, ErrorEventArgs e);

	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(string message) { Message = message; }
		public string Message { get; private set; }
	}

	public enum MessageBoxButton { OK, YesNo }
	public enum MessageBoxResult { None, Yes, No }
}

namespace Privevex.Noah.ExternalComponents.Common
{
	using System.Windows.Forms;

	public static class MessageBox
	{
		public static ExternalComponents.MessageBoxResult Show(string text, string caption, ExternalComponents.MessageBoxButton button)
		{
			DialogResult r = System.Windows.Forms.MessageBox.Show(text, caption, button == ExternalComponents.MessageBoxButton.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK);
			return r == DialogResult.No ? ExternalComponents.MessageBoxResult.No : ExternalComponents.MessageBoxResult.Yes;
		}
	}
}

namespace Privevex.Noah.ExternalComponents.EnumTypes
{
	public enum DateInputType { Date, BirthDate }

	/// <summary>The limits a birth-date input accepts.</summary>
	public static class AgeControlDefault
	{
		public static readonly DateTime MinBirthDate = new DateTime(1900, 1, 1);
		public static readonly DateTime MaxBirthDate = DateTime.Today;
	}
}
