// Stand-in for the endpoint's config store: the saved configs and the registered types.
using CloudStairsEndPointConfig.Model.Environments.Configs;
using CloudStairsEndPointConfig.Model.Environments.Types;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace CloudStairsEndPointConfig.Model.Environments
{
    public class EnvironmentCatalog
    {
        public EnvironmentCatalog(string file)
        {
            Configs = Read(file);
            Types = new List<EnvironmentType> { new EnvironmentType("VBScriptEnvironment", file) };
        }

        public List<EnvironmentConfig> Configs { get; }

        public List<EnvironmentType> Types { get; }

        internal static List<EnvironmentConfig> Read(string file)
        {
            var configs = File.Exists(file)
                ? JsonConvert.DeserializeObject<List<EnvironmentConfig>>(File.ReadAllText(file))
                : new List<EnvironmentConfig>();
            configs.ForEach(config => config.Bind(file, true));
            return configs;
        }
    }
}
