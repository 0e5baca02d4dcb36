/*
 * Reads the JSON file once, on first use of the class, into one shared instance, so later edits to
 * the file are not seen.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace QuestionnaireModule
{
    /// <summary>
    /// The module's JSON configuration file; without the file every value is 0.
    /// </summary>
    [DataContract]
    public class JsonConfigModel
    {
        /// <summary>
        /// A file without this key leaves the field at 0.
        /// </summary>
        [DataMember(Name = "AdapterModuleVersion")]
        public int _AdapterModuleVersion;

        public static readonly JsonConfigModel Instance = Load();

        static JsonConfigModel Load()
        {
            if (!File.Exists(AppPaths.ConfigJsonFile))
                return new JsonConfigModel();
            // If the file is not valid JSON, the serializer throws here, inside the type
            // initializer.
            using (FileStream fs = File.OpenRead(AppPaths.ConfigJsonFile))
                return (JsonConfigModel)new DataContractJsonSerializer(typeof(JsonConfigModel)).ReadObject(fs);
        }
    }
}
