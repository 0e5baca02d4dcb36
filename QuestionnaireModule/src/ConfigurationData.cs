using System.IO;

namespace QuestionnaireModule
{
    public class ConfigurationData
    {
        /// <summary>
        /// 1: the module registers itself as the host's callback handler; otherwise its command list.
        /// </summary>
        public int ExecutionHandlerAPI;
    }

    public static class LoadOptionIni
    {
        /// <summary>
        /// Reads "ExecutionHandlerAPI=n" from the option file; without the file or the line it is 0.
        /// </summary>
        public static ConfigurationData LoadFromIni()
        {
            ConfigurationData cd = new ConfigurationData();
            if (File.Exists(AppPaths.OptionIniFile))
            {
                foreach (string line in File.ReadAllLines(AppPaths.OptionIniFile))
                {
                    string[] kv = line.Split('=');
                    if (kv.Length == 2 && kv[0].Trim() == "ExecutionHandlerAPI")
                        int.TryParse(kv[1].Trim(), out cd.ExecutionHandlerAPI);
                }
            }
            return cd;
        }
    }
}
