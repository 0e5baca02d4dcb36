using System.IO;
using System.Reflection;

namespace QuestionnaireModule
{
    public static class ModuleUtils
    {
        /// <summary>
        /// The bytes of an embedded resource, or null when the assembly has none of that name.
        /// </summary>
        public static byte[] GetEmbeddedResourceData(Assembly assembly, string name)
        {
            using (Stream s = assembly.GetManifestResourceStream(name))
            {
                if (s == null)
                    return null;
                MemoryStream ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
