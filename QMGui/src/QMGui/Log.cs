namespace log4net
{
	/// <summary>
	/// The one logger of the add-ins and print handlers.
	/// </summary>
	public static class l
	{
		public static ILog log = LogManager.GetLogger("QMGui");
	}
}
