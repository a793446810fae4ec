// Stand-in for the endpoint's config store: one saved environment config.
using CloudStairsEndPointConfig.Model.Environments;
using Newtonsoft.Json;
using System.IO;

namespace CloudStairsEndPointConfig.Model.Environments.Configs
{
    public class EnvironmentConfig
    {
        private string _file;
        private bool _stored;
        private string _storedId;

        public string Type { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public ConfigData Config { get; set; } = new ConfigData();

        /// <summary>
        /// Writes this config into the store's file in place of the one it was read as, or adds it.
        /// </summary>
        public void Save()
        {
            var configs = EnvironmentCatalog.Read(_file);
            var index = _stored ? configs.FindIndex(config => config.Id == _storedId) : -1;
            if (index < 0)
            {
                configs.Add(this);
            }
            else
            {
                configs[index] = this;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            File.WriteAllText(_file, JsonConvert.SerializeObject(configs, Formatting.Indented));
            _stored = true;
            _storedId = Id;
        }

        internal EnvironmentConfig Bind(string file, bool stored)
        {
            _file = file;
            _stored = stored;
            _storedId = Id;
            return this;
        }
    }
}
