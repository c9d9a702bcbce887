using Bootstrapper.Models;
using Bootstrapper.ViewModels;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Views
{
    public partial class FinalPageView : UserControl
    {
        public FinalPageView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((FinalPageViewModel)DataContext).Refresh(); // result is known now
        }

        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Restart now button clicked.");
            BootstrapperApp.RestartNow = true; // Burn restarts at shutdown
            Finish();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Close button clicked.");
            Finish();
        }

        private void Finish()
        {
            FinalPageViewModel finalPageVM = (FinalPageViewModel)DataContext;
            if (finalPageVM.ShowReadme && finalPageVM.ShowReadmeVisibility == Visibility.Visible)
            {
                string readme = App.Engine.GetVariableString("ReadmeFile"); // set by the bundle
                if (!string.IsNullOrEmpty(readme))
                {
                    Process.Start(new ProcessStartInfo(readme) { UseShellExecute = true });
                }
            }

            Pages.Close();
        }
    }
}
