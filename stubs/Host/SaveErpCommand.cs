// Stand-in for the host program's Save button command.
using CloudStairsDomainSystemsCommon.Instrastructure.Wpf;
using System.Windows.Input;

namespace CloudStairsClientConfigUi.Wpf
{
    public class SaveErpCommand : BackroundProcessingCommand
    {
        public SaveErpCommand(DomainSystemConnectionViewModel viewModel, string displayName, ICommand command)
            : base(viewModel, displayName, command)
        {
        }
    }
}
