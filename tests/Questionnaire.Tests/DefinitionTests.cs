/*
 * Checks the questionnaire definitions installed with the module: the dictionary built from them,
 * their add-in and print files, the file checksum check, language texts, date formatting and the
 * AppDomain helper. LoadInstalled makes sure the shared module preferences exist before a
 * dictionary is built. ReadTexts loads a definition's language file for one locale id, passing
 * en-US as the other language argument.
 */
using System;
using System.IO;
using System.Linq;
using QMGui;
using Xunit;

public class DefinitionTests
{
	/// <summary>
	/// Creates the static module preferences only when none exist, so every test shares the first
	/// instance.
	/// </summary>
	static QuestionnaireDictionary LoadInstalled()
	{
		if (QuestionnaireControl.theModulePreferences == null)
			QuestionnaireControl.theModulePreferences = new ModulePreferences();
		return new QuestionnaireDictionary();
	}

	static LanguageReader ReadTexts(QuestionnaireDefinition qd, string lcid)
	{
		LanguageReader reader = new LanguageReader();
		reader.LoadQ(Path.Combine(qd.HomeDirectory, qd.LanguageFile), "en-US", lcid);
		return reader;
	}

	[Fact]
	public void InstalledDefinitionsLoadWithTheirAddInsAndPages()
	{
		QuestionnaireDictionary dictionary = LoadInstalled();

		// Exactly three definitions are expected, under keys 0, 1 and 2: key 2 is IOI-HA, key 0
		// carries the APHAB add-in and key 1 has no add-ins.
		Assert.Equal(new object[] { "0", "1", "2" }, dictionary.Keys.Cast<object>());
		QuestionnaireDefinition ioiha = dictionary.GetDefinitionFromName("IOI-HA");
		Assert.Equal("2", ioiha.TypeId);
		Assert.Equal("2", dictionary.GetKeyFromName("IOI-HA"));
		Assert.Equal("PrintHandlerAddIn.IOIHAPrintHandler", ioiha.SpecificClassForNoahPrint);
		Assert.True(File.Exists(Path.Combine(QuestionnaireControl.theModulePreferences.InstallDir, ioiha.NOAHPrintHandler)));
		Assert.True(File.Exists(ioiha.GetAddInPath("AddInIOIHA")));
		Assert.True(File.Exists(dictionary.GetValueFromKey("0").GetAddInPath("AddInAphabA")));
		Assert.Empty(dictionary.GetValueFromKey("1").AddInDictionary);
		foreach (QuestionnaireDefinition qd in dictionary.Values)
		{
			Assert.Empty(qd.SupportedLanguages);
			Assert.True(File.Exists(Path.Combine(qd.HomeDirectory, qd.DefaultLanguage, qd.StartPage)));
		}
	}

	[Fact]
	public void DefinitionWithAChangedFileIsRefused()
	{
		QuestionnaireDefinition qd = LoadInstalled().GetValueFromKey("2");
		// The whole home directory is copied to a random temp folder, keeping relative paths, so
		// changing a file leaves the installed one untouched.
		string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		foreach (string file in Directory.GetFiles(qd.HomeDirectory, "*", SearchOption.AllDirectories))
		{
			string target = copy + file.Substring(qd.HomeDirectory.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
		// Pointing the definition at the copy makes the check read it; the check must pass before
		// the change, or the later failure would prove nothing.
		qd.HomeDirectory = copy;
		Assert.True(QuestionnaireDictionary.IsMD5Correct(qd));

		File.AppendAllText(Path.Combine(copy, "English", qd.StartPage), "<p>changed</p>");
		Assert.False(QuestionnaireDictionary.IsMD5Correct(qd));
		// The copy is removed only when both asserts pass.
		Directory.Delete(copy, true);
	}

	[Fact]
	public void LanguageFileGivesTheTextsOfTheChosenLanguage()
	{
		QuestionnaireDictionary dictionary = LoadInstalled();
		var ioiha = ReadTexts(dictionary.GetValueFromKey("2"), "1033").TranslatedTexts;
		var aphab = ReadTexts(dictionary.GetValueFromKey("0"), "1033").TranslatedTexts;

		// Locale 1033 must give TextString1 to 47 and 1059 for IOI-HA, and TextString60 to 69 and
		// 93 for APHAB.
		foreach (int n in Enumerable.Range(1, 47).Concat(new[] { 1059 }))
			Assert.Contains("TextString" + n, ioiha.Keys.Cast<string>());
		foreach (int n in Enumerable.Range(60, 10).Concat(new[] { 93 }))
			Assert.Contains("TextString" + n, aphab.Keys.Cast<string>());
		Assert.Equal("None", ioiha["TextString3"]);
		Assert.Equal("Over ten years", aphab["TextString64"]);
		// For locale 1031 the IOI-HA file yields no texts at all.
		Assert.Empty(ReadTexts(dictionary.GetValueFromKey("2"), "1031").TranslatedTexts);
	}

	[Fact]
	public void ConstructDateUsesTheMonthNamesOfTheLanguage()
	{
		LanguageReader reader = ReadTexts(LoadInstalled().GetValueFromKey("1"), "1033");

		// The day is zero-padded to two digits and the month name comes from the language texts.
		Assert.Equal("05 March 2024", new QuestionnaireDate(reader.TranslatedTexts).ConstructDate(5, 3, 2024));
		Assert.Equal("12 December 1950", new QuestionnaireDate(reader.TranslatedTexts).ConstructDate(12, 12, 1950));
	}

	[Fact]
	public void AppDomainUpdaterReadsTheBaseDirectoryOfItsDomain()
	{
		string folder = Path.Combine(Path.GetTempPath(), "appbase");
		// The base folder need not exist; the domain is unloaded even when the assert fails.
		AppDomain domain = AppDomain.CreateDomain("updater", null, new AppDomainSetup { ApplicationBase = folder });
		try
		{
			Assert.Equal(folder, new AppDomainUpdater(domain).BaseDirectory);
		}
		finally
		{
			AppDomain.Unload(domain);
		}
	}
}
