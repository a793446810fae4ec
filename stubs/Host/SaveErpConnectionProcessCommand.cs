// Stand-in for the host program's save process: runs its steps in the order given.
using CloudStairsClientConfigUi.Commands;
using System.Windows.Input;

namespace CloudStairsDomainSystemsCommon.Infrastructure.CompoundCommands
{
    public class SaveErpConnectionProcessCommand<T> : CompoundCommand<T>
    {
        public SaveErpConnectionProcessCommand(CommandBasicArgs<T> basicArgs, string displayName, params ICommand[] steps)
            : base(basicArgs, null, null, steps)
        {
        }
    }
}
