// Stand-in for the host program's part in opening a plug-in's screen.
using CloudStairsDomainSystemsCommon.Instrastructure.Wpf;

namespace CloudStairsClientConfigUi
{
    public static class ScreenHost
    {
        /// <summary>
        /// Runs the screen's direct refresh, as the host does when the screen opens.
        /// </summary>
        public static void Open(DomainSystemConnectionViewModel viewModel)
        {
            viewModel.RefreshData();
        }
    }
}
