// Stand-in for the endpoint's config store: the saved environment configs live in one JSON file.
using CloudStairsEndPointConfig.Model.Environments;
using System;
using System.IO;

namespace CloudStairsEndPointConfig.ApplicationServices
{
    public class EndPointConfig
    {
        /// <summary>
        /// The folder of the store's file; tests point it at a temporary folder.
        /// </summary>
        public static string Folder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EndPointConfig");

        public EndPointConfig()
        {
            Environments = new EnvironmentCatalog(Path.Combine(Folder, "environments.json"));
        }

        public EnvironmentCatalog Environments { get; }
    }
}
