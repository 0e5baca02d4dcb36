// Stand-in for the host's module API (Privevex.Noah.Modules): a record ("action") as the host
// keeps it. Plain data, no behaviour of its own.
using System;

namespace Privevex.Noah.Modules
{
	public class Action
	{
		public int ModuleId { get; set; }
		public DateTime InternalCreateDate { get; set; }
		public int ActionId { get; set; }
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
