// Stand-in for the endpoint's config store: the settings of one environment config.
using System.Collections.Generic;

namespace CloudStairsEndPointConfig.Model.Environments.Configs
{
    public class ConfigData
    {
        public Dictionary<string, object> Data { get; set; } = new Dictionary<string, object>();
    }
}
