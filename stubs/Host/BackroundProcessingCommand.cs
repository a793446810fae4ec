// Stand-in for the host program's background command: runs a command on a worker thread and
// shows its failure on the screen instead of ending the process.
using CloudStairsDomainSystemsCommon.Instrastructure.Wpf;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CloudStairsClientConfigUi.Wpf
{
    public class BackroundProcessingCommand : ICommand
    {
        private readonly DomainSystemConnectionViewModel _viewModel;
        private readonly string _title;
        private readonly ICommand _command;

        public BackroundProcessingCommand(DomainSystemConnectionViewModel viewModel, string title, ICommand command)
        {
            _viewModel = viewModel;
            _title = title;
            _command = command;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return _command.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _viewModel.ScreenActionText = _title;
            try
            {
                Task.Run(() => _command.Execute(parameter)).Wait();
            }
            catch (AggregateException ex)
            {
                _viewModel.ScreenStatusText = ex.Flatten().InnerException.Message;
                _viewModel.IsScreenWarningStatus = true;
            }
        }
    }
}
