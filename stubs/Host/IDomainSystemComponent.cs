// Stand-in for the host program's plug-in interface.
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace CloudStairsClientConfigUiCommon.Infrastructure.Model
{
    public interface IDomainSystemComponent
    {
        ContentControl CreateUiELement(Func<ICommand> runEndPointCommandProvider);

        string DomainSystemDisplayName { get; }

        string DisplayName { get; }

        double OrderKey { get; }
    }
}
