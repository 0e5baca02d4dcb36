using QMGui;

namespace PrintHandlerAddIn
{
	/// <summary>
	/// The IOIHAForm layout plus question 8, printed for locale 1033.
	/// </summary>
	public class IOIHAFormWithQ8 : IOIHAForm
	{
	}
}
