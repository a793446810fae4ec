// Stand-in for the endpoint's config store: a registered environment type.
using CloudStairsEndPointConfig.Model.Environments.Configs;

namespace CloudStairsEndPointConfig.Model.Environments.Types
{
    public class EnvironmentType
    {
        private readonly string _file;

        public EnvironmentType(string type, string file)
        {
            Type = type;
            _file = file;
        }

        public string Type { get; }

        public EnvironmentConfig NewOnPremisesConfig()
        {
            return new EnvironmentConfig { Type = Type }.Bind(_file, false);
        }
    }
}
