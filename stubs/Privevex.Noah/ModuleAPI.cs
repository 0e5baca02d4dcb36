// Stand-in for the host's module API (Privevex.Noah.Modules.ModuleAPI and the types of its calls):
// a plain in-memory host. Its data (the records of each patient, references between them,
// manufacturer data, registered modules, the current patient and user, the staff list) lives in
// static fields, as the host's database outlives any one connection of a module.
using System;
using System.Collections.Generic;
using System.Linq;
using Privevex.Noah.InternalComponents;

namespace Privevex.Noah.Modules
{
	public enum ConnectRes { Ok, Error, Timeout, WrongAdapterVersion }
	public enum Module_MsgLoop { mml_None }
	public enum Module_MessageLoop { mml_Synchronous }
	public enum ActionCompleteness { Complete, Running, Cancelled }
	public enum SignatureStatus { Invalid, Valid }
	public enum ManufacturerModuleType { RpwAdapter }

	public class Modality
	{
		public Modality(int modalityID) { ModalityID = modalityID; }
		public int ModalityID { get; private set; }
	}

	public class ActionReferences
	{
		public int[] ImagesReferencing;
		public int[] ReportsReferencing;
	}

	public class RegistrationData
	{
		public int ReplaceManufacturerModuleId { get; set; }
	}

	public class LaunchInfo
	{
		public int PatientID;
		public int ActionID;
	}

	/// <summary>The host's questions and events to a connected module.</summary>
	public interface ICallbackHandler
	{
		bool AcceptToDisconnect();
		bool CanSwitchPatient();
		void EventFct(object sender, EventArgs ea);
	}

	public class ModuleAPI : IDisposable
	{
		// The host's data.
		public static Patient CurrentPatient = new Patient(1);
		public static int CurrentUserId = 1;
		public static int CurrentActionId;
		public static int RegionCode = 1;
		// What the host answers a connect with.
		public static ConnectRes ConnectAnswer = ConnectRes.Ok;
		public static readonly Dictionary<int, string[]> Staff = new Dictionary<int, string[]> { { 1, new[] { "AU", "User" } } };
		public static readonly List<Action> Actions = new List<Action>();
		public static readonly Dictionary<string, byte[]> ManufacturerData = new Dictionary<string, byte[]>();
		public static readonly Dictionary<string, RegistrationData> RegisteredModules = new Dictionary<string, RegistrationData>();
		static int lastActionID;

		// The callback handlers (or command lists) this connection registered, by name.
		public readonly Dictionary<string, object> CallbackHandlers = new Dictionary<string, object>();

		public ModuleAPI(ICallbackHandler handler) { }

		public int RegionID { get { return RegionCode; } }
		public ConnectRes ConnectRes { get; private set; }
		public Module_MessageLoop MsgLoop { get; set; }
		public string AppName { get; set; }

		public void RegisterAppCallbackHandler(string name, ICallbackHandler callbackHandler) { CallbackHandlers[name] = callbackHandler; }
		public void RegisterAppCallbackHandler(string name, byte[] commands, bool replace) { CallbackHandlers[name] = commands; }
		public void UnregisterAppCallbackHandler(string name) { CallbackHandlers.Remove(name); }

		public ConnectRes Connect(string parameter, Module_MsgLoop msgLoop)
		{
			ConnectRes = ConnectAnswer;
			return ConnectRes;
		}

		public void Disconnect()
		{
			ConnectRes = ConnectRes.Error;
		}

		public LaunchInfo GetLaunchInformation(bool reset)
		{
			return new LaunchInfo { PatientID = CurrentPatient.PatientID, ActionID = CurrentActionId };
		}

		public static void RegisterModule(string name, string description, string version, ManufacturerModuleType type, RegistrationData data)
		{
			RegisteredModules[name] = data;
		}

		public static void UnregisterModule(string name)
		{
			RegisteredModules.Remove(name);
		}

		static IEnumerable<Action> PatientActions()
		{
			return Actions.Where(a => a.PatientID == CurrentPatient.PatientID);
		}

		/// <summary>The modalities that hold records of the current patient (0: all of them).</summary>
		public Modality[] GetModality(int modalityID)
		{
			return PatientActions().Select(a => a.Modality).Distinct().Where(m => modalityID == 0 || m == modalityID).Select(m => new Modality(m)).ToArray();
		}

		public bool GetActions(int modality, out Action[] actions)
		{
			actions = PatientActions().Where(a => a.Modality == modality).ToArray();
			return actions.Length > 0;
		}

		/// <summary>Files a new action (id 0) under the next number, or replaces the stored one.</summary>
		public Action PutAction(Action action)
		{
			if (action.ActionID == 0)
				action.ActionID = ++lastActionID;
			else
				Actions.RemoveAll(a => a.ActionID == action.ActionID);
			action.PatientID = CurrentPatient.PatientID;
			Actions.Add(action);
			return action;
		}

		public Action GetActionByObjectID(string objectID, int objectIDType)
		{
			return PatientActions().FirstOrDefault(a => a.ObjectID == objectID && a.ObjectIDType == objectIDType);
		}

		public Action GetModalityForReferencedObject(string objectID, int objectIDType)
		{
			return GetActionByObjectID(objectID, objectIDType);
		}

		/// <summary>Images and reports are the actions whose ReferencedActions name this one.</summary>
		public ActionReferences GetActionReferences(int actionID)
		{
			var referencing = Actions.Where(a => a.ReferencedActions != null && a.ReferencedActions.Contains(actionID));
			return new ActionReferences {
				ImagesReferencing = referencing.Where(a => a.ObjectIDType == (int)Core.NoahObjectIDType.Image).Select(a => a.ActionID).ToArray(),
				ReportsReferencing = referencing.Where(a => a.ObjectIDType != (int)Core.NoahObjectIDType.Image).Select(a => a.ActionID).ToArray() };
		}

		public string[] GetObjectIDs(Core.NoahObjectIDType type, int patientID)
		{
			return Actions.Where(a => a.PatientID == patientID && a.ObjectIDType == (int)type).Select(a => a.ObjectID).ToArray();
		}

		public void DeleteAction(int actionID, bool force)
		{
			Actions.RemoveAll(a => a.ActionID == actionID);
		}

		/// <summary>This host signs no records, so no range has a valid signature.</summary>
		public SignatureStatus GetSignatureStatus(DateTime from, bool inclusive, int count)
		{
			return SignatureStatus.Invalid;
		}

		public int GetCurrentActionId() { return CurrentActionId; }
		public Patient GetCurrentPatient() { return CurrentPatient; }
		public int GetCurrentUserId() { return CurrentUserId; }
		public string GetCurrentUserInitials() { return Staff[CurrentUserId][0]; }
		public string GetCurrentUserFamilyName() { return Staff[CurrentUserId][1]; }

		public string GetStaffName(int id)
		{
			string[] s;
			return Staff.TryGetValue(id, out s) ? s[1] : "";
		}

		public void PutManufactuerData(string key, byte[] data) { ManufacturerData[key] = data; }
		public void DeleteManufactuerData(string key) { ManufacturerData.Remove(key); }

		public byte[] GetManufactuerData(string key, bool copy)
		{
			byte[] data;
			return ManufacturerData.TryGetValue(key, out data) ? data : null;
		}

		public void Dispose() { }
	}
}
