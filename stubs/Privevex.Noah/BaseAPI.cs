// Stand-in for the host's base API and application log (Privevex.Noah.BaseAPI.*, AppLog): the
// application language setting, the host's language table and the application's log.
using System.Diagnostics;

namespace Privevex.Noah.BaseAPI.Config
{
	public static class ApplicationEnvironment
	{
		public static readonly NoahConfiguration NoahConfiguration = new NoahConfiguration();
	}

	public class NoahConfiguration
	{
		public int ApplicationLanguageId = 1;
	}
}

namespace Privevex.Noah.BaseAPI.Data
{
	/// <summary>The host's language table: language id 1 is English (1033).</summary>
	public static class NoahConfigurationDataSet
	{
		public static readonly LanguagesTable Languages = new LanguagesTable();
	}

	public class LanguagesTable
	{
		public LanguagesRow FindByLanguageId(int languageId)
		{
			return languageId == 1 ? new LanguagesRow { Lcid = 1033 } : null;
		}
	}

	public class LanguagesRow
	{
		public int Lcid;
	}
}

namespace Privevex.Noah.BaseAPI.Action
{
	// Imported by the module; nothing of it is used.
	internal class Unused
	{
	}
}

namespace Privevex.Noah.AppLog
{
	public class LogFacade
	{
		public static readonly LogFacade log = new LogFacade();

		public void ErrorFormat(string format, params object[] args)
		{
			Trace.TraceError(format, args);
		}
	}
}
