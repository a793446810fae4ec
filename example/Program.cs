using CloudStairsClientConfigUi;
using Navireo.Infrastructure.Wpf;
using System;

namespace Example
{
    /// <summary>
    /// Does the host's part without WPF: opens the connection screen's view model and, given
    /// "test FILE" or "save FILE", types FILE into the path box and presses that button.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 0 && (args.Length != 2 || (args[0] != "test" && args[0] != "save")))
            {
                Console.Error.WriteLine("usage: Example.exe [test FILE | save FILE]");
                return 2;
            }
            var viewModel = new NavireoConnectionViewModel();
            viewModel.PropertyChanged += (sender, e) =>
                Console.WriteLine(e.PropertyName + ": " + viewModel.GetType().GetProperty(e.PropertyName).GetValue(viewModel));
            ScreenHost.Open(viewModel);
            if (args.Length == 2)
            {
                viewModel.RunContextFilePath = args[1];
                (args[0] == "test" ? viewModel.TestErpCommand : viewModel.SaveErpCommand).Execute(null);
            }
            return 0;
        }
    }
}
