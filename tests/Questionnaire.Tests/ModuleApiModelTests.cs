using System;
using System.Linq;
using Privevex.Noah.Modules;
using QuestionnaireComponents;
using QuestionnaireModule;
using Xunit;

// Mono's libgdiplus draws text through cairo and pango, which crash when two threads draw at
// once: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host stand-in keeps its data in static fields: the tests that use it run one after another.
[CollectionDefinition("Host", DisableParallelization = true)]
public class HostCollection { }

[Collection("Host")]
public class ModuleApiModelTests : IDisposable
{
	// The module's manufacturer id: its records of earlier runs are its own too.
	internal const int Own = 1;
	readonly ModuleApiModel model;

	public ModuleApiModelTests()
	{
		ModuleAPI.Actions.Clear();
		ModuleAPI.CurrentUserId = 1;
		ModuleAPI.CurrentActionId = 0;
		model = new ModuleApiModel(null, null, null);
		Assert.Equal(MainWindowViewModel.QMConnectRes.Ok, model.NoahConnect());
	}

	public void Dispose() { model.Dispose(); }

	internal static Privevex.Noah.Modules.Action Put(ModuleApiModel model, int manufacturer, string objectID, DateTime time, ActionCompleteness completeness = ActionCompleteness.Complete, int[] referenced = null)
	{
		var a = new Privevex.Noah.Modules.Action(0, manufacturer, 1, time, objectID, 0, completeness, 1, 1, 4, "", "", "Caption=" + objectID + ";");
		a.ReferencedActions = referenced;
		return model._ModuleAPI.PutAction(a);
	}

	[Fact]
	public void SavedRecordIsListedBackWithOnlyThisModulesOpenRecordsNewestFirst()
	{
		Put(model, Own, "old", new DateTime(2020, 1, 1));
		Put(model, Own, "cancelled", new DateTime(2021, 1, 1), ActionCompleteness.Cancelled);
		var foreign = Put(model, Own + 1, "foreign", new DateTime(2019, 1, 1));
		var saved = new QuestionnaireNoahActionModel { ObjectID = "new", Modality = 4, MethodID = 1, Attributes = "Caption=IOI-HA;" };
		Assert.True(model.PutNoahAction(saved));

		var list = model.GetQuestionnaireActions(0);
		Assert.Equal(new[] { "new", "old" }, list.Select(a => a.ObjectID));
		Assert.Equal(1, list[0].GroupID);

		// A record chosen by id is listed even when another program wrote it; the host's current
		// action counts when none is chosen.
		Assert.Contains(model.GetQuestionnaireActions(foreign.ActionID), a => a.ObjectID == "foreign");
		ModuleAPI.CurrentActionId = foreign.ActionID;
		Assert.Equal(new[] { "new", "old", "foreign" }, model.GetQuestionnaireActions(0).Select(a => a.ObjectID));
	}

	[Fact]
	public void ReferencedRecordCanNeitherBeChangedByAnotherUserNorDeleted()
	{
		var referenced = Put(model, Own, "referenced", DateTime.Now);
		Put(model, Own + 1, "report", DateTime.Now, referenced: new[] { referenced.ActionID });
		var free = Put(model, Own, "free", DateTime.Now);
		var foreign = Put(model, Own + 1, "foreign", DateTime.Now);

		ModuleAPI.CurrentUserId = 2;
		Assert.False(model.CanUpdateAction(new QuestionnaireNoahActionModel { ActionID = referenced.ActionID, MethodID = 1 }));
		Assert.True(model.CanUpdateAction(new QuestionnaireNoahActionModel { ActionID = free.ActionID, MethodID = 1 }));

		Assert.False(model.DeleteAction(referenced.ActionID));
		Assert.False(model.DeleteAction(foreign.ActionID));
		Assert.True(model.DeleteAction(free.ActionID));
		Assert.Equal(new[] { "referenced", "report", "foreign" }, ModuleAPI.Actions.Select(a => a.ObjectID));
		// A record the host no longer holds reloads as it was.
		var deleted = new QuestionnaireNoahActionModel { ActionID = free.ActionID, ObjectID = "free" };
		model.ReloadAction(deleted);
		Assert.Equal("free", deleted.ObjectID);
	}

	[Fact]
	public void RegisterAndUnregisterReachTheHost()
	{
		ModuleApiModel.RegisterModule();
		Assert.Equal(0, ModuleAPI.RegisteredModules["QuestionnaireNoahAdapter"].ReplaceManufacturerModuleId);
		ModuleApiModel.UnregisterModule();
		Assert.False(ModuleAPI.RegisteredModules.ContainsKey("QuestionnaireNoahAdapter"));
	}
}
