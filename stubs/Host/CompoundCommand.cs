// Stand-in for the host program's compound command: runs its steps in order.
using System.Linq;
using System.Windows.Input;

namespace CloudStairsClientConfigUi.Commands
{
    public class CompoundCommand<T> : CommandBase<T>
    {
        private readonly string _successMessage;
        private readonly string _failureMessage;
        private readonly ICommand[] _steps;

        public CompoundCommand(CommandBasicArgs<T> basicArgs, string successMessage, string failureMessage, params ICommand[] steps) : base(basicArgs)
        {
            _successMessage = successMessage;
            _failureMessage = failureMessage;
            _steps = steps;
        }

        public override bool CanExecute(object parameter)
        {
            return _steps.All(step => step.CanExecute(parameter));
        }

        public override void Execute(object parameter)
        {
            try
            {
                foreach (var step in _steps)
                {
                    step.Execute(parameter);
                }
            }
            catch
            {
                if (_failureMessage != null)
                {
                    UpdateProgress(_failureMessage);
                }
                throw;
            }
            if (_successMessage != null)
            {
                UpdateProgress(_successMessage);
            }
        }
    }
}
