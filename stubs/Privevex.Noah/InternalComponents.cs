// Stand-in for the maker's shared library Privevex.Noah.InternalComponents: the patient, the
// manufacturer-data access the settings use, module event arguments, and two host helpers
// (Util.IsNoahInstalled, ModuleLocalization.GetText).
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Privevex.Noah.InternalComponents
{
	public class Patient
	{
		public Patient(int patientID) { PatientID = patientID; }
		public int PatientID { get; private set; }
		// As the host has them; set by whoever sets up the host.
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public DateTime BirthDate { get; set; }
	}

	public class PrintConfig
	{
	}

	public class ModuleMethodArgs : EventArgs
	{
	}

	public interface IManufacturerDataAccess
	{
		void PutData(int ManufacturerID, string Key, byte[] Configuration);
		byte[] GetData(int ManufacturerID, string Key);
		void DeleteData(int ManufacturerID, string Key);
		string GetCurrentUserInitials();
		string GetCurrentUserUsername();
		PrintConfig PrintCfg { get; }
	}

	public static class Util
	{
		/// <summary>The in-memory host of this stand-in is always there.</summary>
		public static bool IsNoahInstalled() { return true; }
	}

	public static class ModuleLocalization
	{
		/// <summary>A module's text from its resource file named by the module id; null when missing.</summary>
		public static string GetText(int moduleID, int lcid, string textID, Assembly assembly)
		{
			return new ResourceManager(moduleID.ToString(), assembly).GetString(textID, new CultureInfo(lcid));
		}
	}
}
