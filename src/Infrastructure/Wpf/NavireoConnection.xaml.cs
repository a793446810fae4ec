/*
 * Code-behind for the connection view. The constructor gives the view its own new view model as
 * DataContext, and the browse button lets the user pick an .iqa file whose name is written into
 * configFileTxt.
 */
using Microsoft.Win32;
using System.Windows;

namespace Navireo.Infrastructure.Wpf
{
    /// <summary>
    /// Interaction logic for NavireoConnection.xaml
    /// </summary>
    public partial class NavireoConnection
    {
        public NavireoConnection()
        {
            InitializeComponent();
            DataContext = new NavireoConnectionViewModel();
        }

        private void browseBtn_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Filter = "Kontekst uruchomieniowy (.iqa)|*.iqa"
            };

            // ShowDialog returns bool?, so a cancel or close gives false and leaves the text
            // unchanged.
            if (dialog.ShowDialog() == true)
                this.configFileTxt.Text = dialog.FileName;
        }



        private void testErpConnection2_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
