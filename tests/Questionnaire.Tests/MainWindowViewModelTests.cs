/*
 * Drives the main window view model against the host's static ModuleAPI: connecting, loading and
 * saving settings, saving records and deleting them. The constructor clears the host's actions and
 * manufacturer data and resets user and current action before creating the view model. Dispose
 * restores the Ok connect answer and disposes the model, so each test starts from the same host
 * state. The Host collection keeps these tests from running alongside others that touch the same
 * static fields.
 */
using System;
using System.Linq;
using System.Text;
using Privevex.Noah.Modules;
using QuestionnaireComponents;
using QuestionnaireModule;
using Xunit;

[Collection("Host")]
public class MainWindowViewModelTests : IDisposable
{
	/// <summary>
	/// Same manufacturer id as ModuleApiModelTests, so records put with it count as this module's
	/// own.
	/// </summary>
	const int Own = ModuleApiModelTests.Own;
	readonly MainWindowViewModel vm;

	public MainWindowViewModelTests()
	{
		ModuleAPI.Actions.Clear();
		ModuleAPI.ManufacturerData.Clear();
		ModuleAPI.CurrentUserId = 1;
		ModuleAPI.CurrentActionId = 0;
		vm = new MainWindowViewModel();
	}

	public void Dispose()
	{
		ModuleAPI.ConnectAnswer = ConnectRes.Ok;
		vm.Model.Dispose();
	}

	[Fact]
	public void ConnectLoadsSettingsAndRecordsOnlyWhenTheHostAccepts()
	{
		// A record and settings exist before connecting; the settings hide COSI from the new menu.
		ModuleApiModelTests.Put(vm.Model, Own, "saved", DateTime.Now);
		ModuleAPI.ManufacturerData["QuestionnaireConfigurationData"] = new QuestionnaireConfigurationData { ShowCOSIInNewMenu = false }.Save();
		ModuleAPI.CurrentPatient = new Privevex.Noah.InternalComponents.Patient(1) { FirstName = "Eva", LastName = "Holm", BirthDate = new DateTime(1962, 9, 17) };

		// A refused connection passes through as the matching view-model result and leaves the
		// record list null.
		ModuleAPI.ConnectAnswer = ConnectRes.WrongAdapterVersion;
		Assert.Equal(MainWindowViewModel.QMConnectRes.WrongAdapterVersion, vm.Connect());
		Assert.Null(vm.NoahActions);

		ModuleAPI.ConnectAnswer = ConnectRes.Ok;
		Assert.Equal(MainWindowViewModel.QMConnectRes.Ok, vm.Connect());
		Assert.Equal("saved", Assert.Single(vm.NoahActions).ObjectID);
		// With COSI hidden, the new menu is expected to hold APHAB then IOI-HA.
		Assert.Equal(new[] { QuestionnaireNoahActionModelType.APHAB, QuestionnaireNoahActionModelType.IOIHA }, vm.GetNewMenuQuestionnaires().Select(q => q.type).ToArray());
		QMGui.QMGuiPatient patient = QMGui.QuestionnaireControl.CurrentPatient;
		Assert.Equal(("Eva", "Holm", new DateTime(1962, 9, 17)), (patient.FirstName, patient.LastName, patient.BirthDate));
	}

	[Fact]
	public void SettingsAreSavedIntoTheHostsManufacturerData()
	{
		vm.Connect();
		int reloads = 0;
		// Counts ReloadConfig events on the shared settings instance; one save must raise exactly
		// one.
		QuestionnaireConfigurationData.Instance.ReloadConfig += (s, e) => reloads++;

		vm.SaveSettings(new QuestionnaireConfigurationData { ShowAPHABInNewMenu = false, PrintIncludeIOIHAScore = true });

		Assert.Equal(1, reloads);
		Assert.True(QuestionnaireConfigurationData.Instance.PrintIncludeIOIHAScore);
		// Reloading from the host reads back what the save stored.
		vm.LoadSettings();
		Assert.False(QuestionnaireConfigurationData.Instance.ShowAPHABInNewMenu);
		Assert.True(QuestionnaireConfigurationData.Instance.PrintIncludeIOIHAScore);
	}

	[Fact]
	public void SaveStoresTheAnswersWithTheDescriptionAndASecondSaveChangesTheSameRecord()
	{
		vm.Connect();
		byte[] xml = Encoding.UTF8.GetBytes("<Questionnaire><HeaderInformation><TypeId>2</TypeId></HeaderInformation></Questionnaire>");
		var action = new QuestionnaireNoahActionModel { Type = QuestionnaireNoahActionModelType.IOIHA, Mode = QuestionnaireNoahActionModelMode.New, ObjectID = "q", Modality = 4, MethodID = 65606, PublicData = xml };
		action.Title = action.TypeText;

		// The second save of the same action model changes the stored record rather than adding
		// one, so one record remains, carrying the last description.
		Assert.True(vm.SaveAction(action, "first visit", new DateTime(2024, 5, 1)));
		Assert.True(vm.SaveAction(action, "second visit", new DateTime(2024, 5, 1)));

		var saved = Assert.Single(vm.NoahActions);
		Assert.Equal("second visit", saved.ModelDescription);
		Assert.Equal(QuestionnaireNoahActionModelType.IOIHA, Utility.GetQuestionnaireType(saved.ActionID, (byte[])saved.PublicData));
		// A successful save clears the dirty flag, which is why the later SaveActionCommand adds
		// nothing.
		Assert.False(action.IsDirty);

		// Leaving a record without unsaved answers saves nothing; a read-only record is not saved.
		var count = ModuleAPI.Actions.Count;
		vm.SaveActionCommand.Execute(saved);
		Assert.Equal(count, ModuleAPI.Actions.Count);
		saved.Mode = QuestionnaireNoahActionModelMode.ReadOnly;
		Assert.False(vm.CanSave(saved));
	}

	[Fact]
	public void DeleteRemovesAnUnreferencedRecordFromTheListAndKeepsAReferencedOne()
	{
		var referenced = ModuleApiModelTests.Put(vm.Model, Own, "referenced", DateTime.Now);
		// The report from another manufacturer references the first record, so that one can't be
		// deleted while the free one can.
		ModuleApiModelTests.Put(vm.Model, Own + 1, "report", DateTime.Now, referenced: new[] { referenced.ActionID });
		ModuleApiModelTests.Put(vm.Model, Own, "free", DateTime.Now);
		vm.Connect();

		Assert.False(vm.DeleteAction(vm.NoahActions.First(a => a.ObjectID == "referenced")));
		Assert.True(vm.DeleteAction(vm.NoahActions.First(a => a.ObjectID == "free")));
		Assert.Equal("referenced", Assert.Single(vm.NoahActions).ObjectID);
	}
}
