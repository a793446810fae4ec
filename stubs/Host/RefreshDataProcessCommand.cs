// Stand-in for the host program's refresh process.
using CloudStairsClientConfigUi.Commands;
using System.Windows.Input;

namespace CloudStairsDomainSystemsCommon.Infrastructure.CompoundCommands
{
    public class RefreshDataProcessCommand<T> : CompoundCommand<T>
    {
        public RefreshDataProcessCommand(CommandBasicArgs<T> basicArgs, ICommand refreshCommand)
            : base(basicArgs, null, null, refreshCommand)
        {
        }
    }
}
