// Stand-in for the host program's save process: persist first, then refresh, so the refresh
// rates the stored value instead of loading the old one over the user's input.
using CloudStairsClientConfigUi.Commands;
using System.Windows.Input;

namespace CloudStairsDomainSystemsCommon.Infrastructure.CompoundCommands
{
    public class SaveErpConnectionProcessCommand<T> : CompoundCommand<T>
    {
        public SaveErpConnectionProcessCommand(CommandBasicArgs<T> basicArgs, string displayName, ICommand refreshCommand, ICommand persistCommand)
            : base(basicArgs, null, null, persistCommand, refreshCommand)
        {
        }
    }
}
