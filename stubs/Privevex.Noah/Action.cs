// Stand-in for the host's module API (Privevex.Noah.Modules): a record ("action") as the host
// keeps it. Plain data, no behaviour of its own.
using System;

namespace Privevex.Noah.Modules
{
	public class Action
	{
		public Action() { }

		public Action(int actionID, int manufacturerID, int groupID, DateTime timeStamp, string objectID, int objectIDType, ActionCompleteness completeness, int version, int method, int modality, string comment, string title, string attributes)
		{
			ActionID = actionID; ManufacturerID = manufacturerID; GroupID = groupID; TimeStamp = timeStamp;
			ObjectID = objectID; ObjectIDType = objectIDType; Completeness = completeness; Version = version;
			Method = method; Modality = modality; Comment = comment; Title = title; Attributes = attributes;
		}

		public int ActionID { get; internal set; }
		public int ManufacturerID { get; private set; }
		public int GroupID { get; private set; }
		public DateTime TimeStamp { get; private set; }
		public string ObjectID { get; private set; }
		public int ObjectIDType { get; private set; }
		public ActionCompleteness Completeness { get; private set; }
		public int Version { get; private set; }
		public int Method { get; private set; }
		public int Modality { get; private set; }
		public string Comment { get; private set; }
		public string Title { get; private set; }
		public string Attributes { get; private set; }
		// The patient the host filed the action under (set by ModuleAPI.PutAction).
		internal int PatientID;

		public int ModuleId { get; set; }
		public DateTime InternalCreateDate { get; set; }
		public int ActionId { get { return ActionID; } set { ActionID = value; } }
		public DateTime LastModifiedDate { get; set; }
		public int Type { get; set; }
		public string Description { get; set; }
		public int DeviceType { get; set; }
		public int DataType { get; set; }
		public int StandardFormatCode { get; set; }
		public int PrivateFormatCode { get; set; }
		public DateTime ActionGroup { get; set; }
		public int[] ReferencedActions { get; set; }
		public object PrivateData { get; set; }
		public object PublicData { get; set; }
	}
}
