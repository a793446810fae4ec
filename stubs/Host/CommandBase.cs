// Stand-in for the host program's base command.
using System;
using System.Windows.Input;

namespace CloudStairsClientConfigUi.Commands
{
    public abstract class CommandBase<T> : ICommand
    {
        private readonly Action<string> _progress;

        protected CommandBase(CommandBasicArgs<T> basicArgs)
        {
            ViewModel = basicArgs.ViewModel;
            _progress = basicArgs.Progress;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public T ViewModel { get; }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);

        protected void UpdateProgress(string text)
        {
            _progress?.Invoke(text);
        }
    }
}
