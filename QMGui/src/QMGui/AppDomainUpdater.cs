/*
 * Reads and writes the "APPBASE" data entry of a single AppDomain through the BaseDirectory
 * property. The property never calls GetData or SetData directly. Instead it invokes them by name
 * through reflection, so the call is resolved at run time.
 */
using System;
using System.Reflection;

namespace QMGui
{
	/// <summary>
	/// Summary description for AppDomainUpdater.
	/// </summary>
	public class AppDomainUpdater
	{
		/// <summary>
		/// The domain whose data slots are read and written.
		/// </summary>
		private AppDomain appDomain;

		public AppDomainUpdater(AppDomain ad)
		{
			appDomain = ad;
		}
	
		public string BaseDirectory
		{
			get
			{
				// If the stored value is not a string, this cast throws InvalidCastException; a
				// null value comes back as null. If the wrapped domain is null, GetType throws
				// NullReferenceException.
				return (string) CallInstanceMethod(appDomain, "GetData", "APPBASE");
			}
			set
			{
				CallInstanceMethod(appDomain, "SetData", "APPBASE", value);
			}
		}

		private static object CallInstanceMethod(object obj, string methodName, params object[] args)
		{
			// InvokeMember wraps any exception thrown inside the invoked method in a
			// TargetInvocationException.
			return obj.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, obj, args);
		}

		private static object CallStaticMethod(Type t, string methodName, params object[] args)
		{
			return null;
		}

		private static object GetStaticProperty(Type t, string propName)
		{
			return null;
		}

		private static object ReadInstanceField(object obj, string fieldName)
		{
			return null;
		}

		private static void WriteInstanceField(object obj, string fieldName, object newValue)
		{
		}

		private static void SetInstanceProperty(object obj, string propName, object newValue)
		{
		}
	}
}
