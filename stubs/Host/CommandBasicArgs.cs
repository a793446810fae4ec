// Stand-in for the host program's command arguments: the view model and the progress callback.
using System;

namespace CloudStairsClientConfigUi.Commands
{
    public class CommandBasicArgs<T>
    {
        public CommandBasicArgs(T viewModel, Action<string> progress)
        {
            ViewModel = viewModel;
            Progress = progress;
        }

        public T ViewModel { get; }

        public Action<string> Progress { get; }
    }
}
