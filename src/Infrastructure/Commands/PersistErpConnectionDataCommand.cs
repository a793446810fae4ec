/*
 * Writes the run context file path from the view model into the endpoint configuration. Execute
 * reuses the first stored config of type VBScriptEnvironment. If there is none, it builds a new
 * on-premises config from that environment type. It then sets a fixed id and name and the
 * RunContextFilePath data entry, and saves. CanExecute follows the view model's required-data
 * flag.
 */
using CloudStairsClientConfigUi.Commands;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;
using System;
using System.Linq;
using CloudStairsClientConfigUi;
using CloudStairsEndPointConfig.ApplicationServices;
using CloudStairsEndPointConfig.Model.Environments.Configs;
using CloudStairsEndPointConfig.Model.Environments.Types;

namespace Navireo.Infrastructure.Commands
{
    class PersistErpConnectionDataCommand : CommandBase<NavireoConnectionViewModel>
    {
        public PersistErpConnectionDataCommand(CommandBasicArgs<NavireoConnectionViewModel> basicArgs) : base(basicArgs)
        {
        }

        public override void Execute(object parameter)
        {
            var endpointConfigApp = new EndPointConfig();
            var vbsEnvType = "VBScriptEnvironment";
            UpdateProgress(Strings.CreateNavireoEnvironment);

            // When no config exists, First throws if the type list also has no VBScriptEnvironment
            // entry.
            var oEnv = endpointConfigApp.Environments.Configs.Where(env => env.Type == vbsEnvType).FirstOrDefault() ?? endpointConfigApp.Environments.Types.Where(t => t.Type == vbsEnvType).First().NewOnPremisesConfig();

            // Id and name are set on a reused config as well as on a new one.
            oEnv.Id = "DefaultNavireoEnv";
            oEnv.Name = "Generic VBS Runtime Environment";
            oEnv.Config.Data["RunContextFilePath"] = ViewModel.RunContextFilePath;

            oEnv.Save();
        }

        public override bool CanExecute(object parameter)
        {
            return ViewModel.ServiceAllRequiredDataEntered;
        }
    }
}
