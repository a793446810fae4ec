/*
 * Reloads the stored run context file path into the view model, then rates that path for the
 * status bar. The path is read from the RunContextFilePath key of the first VBScriptEnvironment
 * config, the same key the persist command writes. That is why the refresh run after a save reads
 * back the new value. Any exception is shown as screen status text and then rethrown.
 */
using CloudStairsClientConfigUi.Commands;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;
using System;
using System.IO;
using System.Diagnostics;
using CloudStairsClientConfigUiCommon.Infrastructure.Model;
using CloudStairsEndPointConfig.ApplicationServices;
using CloudStairsEndPointConfig.Model.Environments.Configs;
using System.Linq;
using CloudStairsEndPointConfig.Model.Environments.Types;

namespace Navireo.Infrastructure.Commands
{
    public class RefreshErpDataCommand : CommandBase<NavireoConnectionViewModel>
    {
        public RefreshErpDataCommand(CommandBasicArgs<NavireoConnectionViewModel> basicArgs) : base(basicArgs)
        {
        }

        public override void Execute(object parameter)
        {
            try
            {
                RefreshErpConnections();
                RefreshErpConnectionsStatus();
            }
            catch (Exception ex)
            {
                ViewModel.ScreenStatusText = ex.Message;
                throw;
            }
        }

        private void RefreshErpConnectionsStatus()
        {
            ViewModel.ScreenActionText = Strings.RefreshCompanyData;
            // This provisional flag comes from the save command's CanExecute, but the finally
            // block below overwrites it on every path.
            ViewModel.IsScreenWarningStatus = !ViewModel.SaveErpCommand.CanExecute(null);
            var status = Strings.CompleteNaviConnectData;
            // Status and warning start as the prompt-to-complete case, which stands when the path
            // is empty or blank.
            var isScreenWarningStatus = true;
            try
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(ViewModel.RunContextFilePath))
                    {
                        return;
                    }
                    if (!File.Exists(ViewModel.RunContextFilePath))
                    {
                        status = Strings.FileNotExist;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                    status = Strings.CorrectNaviConnectData;
                    return;
                }
                // This is reached only when the path is non-blank and the file exists, and it is
                // the one path that clears the warning.
                status = Strings.CompletedNaviConnectData;
                isScreenWarningStatus = false;
            }
            finally
            {
                // This also runs on each early return, so the status text and warning flag always
                // match the case that was reached.
                ViewModel.ScreenStatusText = status;
                ViewModel.IsScreenWarningStatus = isScreenWarningStatus;
            }
        }

        private void RefreshErpConnections()
        {
            var endpointConfigApp = new EndPointConfig();
            var vbsEnvType = "VBScriptEnvironment";
            
            var oEnv = endpointConfigApp.Environments.Configs.Where(env => env.Type == vbsEnvType).FirstOrDefault();
            object runContextFilePath = null;

            // With no config or no key, the view model path keeps its value. A stored null becomes
            // an empty string.
            if (oEnv != null && oEnv.Config.Data.TryGetValue("RunContextFilePath", out runContextFilePath))
                ViewModel.RunContextFilePath = (runContextFilePath ?? "").ToString();
        }
    }
}
