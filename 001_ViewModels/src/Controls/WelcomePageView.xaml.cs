using Bootstrapper.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Views
{
    public partial class WelcomePageView : UserControl
    {
        public WelcomePageView()
        {
            InitializeComponent();
        }

        public event EventHandler? Next;

        private void btnInstallNow_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Install now button clicked.");
            App.Target = InstallTarget.Install;
            App.IsCustomize = false;
            Next?.Invoke(sender, e);
        }

        private void btnCustomize_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Customize button clicked.");
            App.Target = InstallTarget.Install;
            App.IsCustomize = true;
            Next?.Invoke(sender, e);
        }

        private void ModifyButton_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Modify button clicked.");
            App.Target = InstallTarget.Modify;
            Next?.Invoke(sender, e);
        }

        private void RepairButton_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Repair button clicked.");
            App.Target = InstallTarget.Repair;
            Next?.Invoke(sender, e);
        }

        private void UninstallButton_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Uninstall button clicked.");
            App.Target = InstallTarget.Uninstall;
            Next?.Invoke(sender, e);
        }
    }
}
