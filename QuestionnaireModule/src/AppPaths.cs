/*
 * Builds each path once, on first use of the class, by joining a fixed name onto the folder of
 * this class's assembly file.
 */
using System.IO;

namespace QuestionnaireModule
{
    /// <summary>
    /// Where the module keeps its files: beside its executable.
    /// </summary>
    public static class AppPaths
    {
        /// <summary>
        /// This must stay first: static fields initialize in textual order, and the paths below are
        /// combined onto it.
        /// </summary>
        public static readonly string ModuleDirectory = Path.GetDirectoryName(typeof(AppPaths).Assembly.Location);
        public static readonly string AdapterModuleVersionsDirectory = Path.Combine(ModuleDirectory, "AdapterModuleVersions");
        public static readonly string OptionIniFile = Path.Combine(ModuleDirectory, "QuestionnaireModule.ini");
        public static readonly string ConfigJsonFile = Path.Combine(ModuleDirectory, "QuestionnaireModule.json");
        public static readonly string LogDirectory = Path.Combine(ModuleDirectory, "Log");
    }
}
