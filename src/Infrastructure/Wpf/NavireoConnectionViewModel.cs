/*
 * View model for the connection screen. It holds the run context file path and builds the save,
 * test and direct-refresh commands. All of them share one args object that carries this view model
 * and a setter for ScreenActionText.
 */
using CloudStairsClientConfigUi.Commands;
using CloudStairsClientConfigUi.Wpf;
using CloudStairsDomainSystemsCommon.Infrastructure.CompoundCommands;
using CloudStairsDomainSystemsCommon.Instrastructure.Wpf;
using Navireo.Infrastructure.CompoundComponent;
using Navireo.Infrastructure.Commands;
using Navireo.Resources;
using System.Windows.Input;
using Navireo.Properties;

namespace Navireo.Infrastructure.Wpf
{
    public class NavireoConnectionViewModel : DomainSystemConnectionViewModel
    {
        private readonly ICommand _testErpCommand;
        private string _runContextFilePath;

        public NavireoConnectionViewModel() : base(Strings.AppName)
        {
            var args = new CommandBasicArgs<NavireoConnectionViewModel>(this, t => ScreenActionText = t);

            // Save chains the persist command and then a refresh command, so the refresh rates
            // the saved path. The persist command's CanExecute follows ServiceAllRequiredDataEntered.
            _saveErpCommand = new SaveErpCommand(this, DomainSystemDisplayName,
                new SaveErpConnectionProcessCommand<NavireoConnectionViewModel>(args,
                    DomainSystemDisplayName,
                    new PersistErpConnectionDataCommand(args),
                    new RefreshErpDataCommand(args)
                ));

            _testErpCommand = new BackroundProcessingCommand(this, Strings.NavireoDbConnectionTest, new TestErpBackendProcessCommand(args));

            // This second RefreshErpDataCommand instance serves direct refreshes outside the save
            // chain.
            _refreshDataCommandDirectCall = new RefreshDataProcessCommand<NavireoConnectionViewModel>(args, new RefreshErpDataCommand(args));
        }

        public ICommand TestErpCommand => _testErpCommand;

        public string RunContextFilePath
        {
            get => _runContextFilePath;
            // Raises change notification on every set, even when the value is unchanged.
            set
            {
                _runContextFilePath = value;
                NotifyPropertyChanged(nameof(RunContextFilePath));
            }
        }
    }
}
