/*
 * Describes the component to the host. CreateUiELement returns a new NavireoConnection control on
 * each call, and DisplayName joins the ToErpConnect text and the app name with one space.
 */
using CloudStairsClientConfigUiCommon.Infrastructure.Model;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Navireo.Infrastructure
{
    public class NavireoComponent : IDomainSystemComponent
    {
        public ContentControl CreateUiELement(Func<ICommand> runEndPointCommandProvider)
        {
            return new NavireoConnection();
        }

        public string DomainSystemDisplayName => Strings.AppName;
        public string DisplayName => Strings.ToErpConnect + " " + DomainSystemDisplayName;

        public double OrderKey => 0.5;
    }
}
