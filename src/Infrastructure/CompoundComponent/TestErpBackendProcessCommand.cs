/*
 * Wraps TestErpBackendConnectionCommand in a CompoundCommand whose second argument is
 * Strings.ConnectionSuccess and whose third is null. The view model uses it as its test command.
 */
using CloudStairsClientConfigUi.Commands;
using Navireo.Infrastructure.Commands;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;

namespace Navireo.Infrastructure.CompoundComponent
{
    class TestErpBackendProcessCommand : CompoundCommand<NavireoConnectionViewModel>
    {
        public TestErpBackendProcessCommand(CommandBasicArgs<NavireoConnectionViewModel> basicArgs) : 
            base(
                basicArgs, Strings.ConnectionSuccess, null, 
                new TestErpBackendConnectionCommand(basicArgs)
                )
        {
        }
    }
}
