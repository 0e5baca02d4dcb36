namespace QMGui
{
	/// <summary>
	/// Summary description for NoahDataHandler.
	/// </summary>
	public class NoahDataHandler
	{
		/// <summary>
		/// This class holds no state or members beyond this constructor.
		/// </summary>
		public NoahDataHandler()
		{
		}
	}
}
