using Bootstrapper.Models;
using Bootstrapper.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Views
{
    public partial class EulaPageView : UserControl
    {
        public EulaPageView()
        {
            InitializeComponent();
        }

        public event EventHandler? Next;
        public event EventHandler? Back;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((EulaPageViewModel)DataContext).Refresh(); // language may have changed
        }

        private void btnDecline_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Eula decline button clicked.");
            Back?.Invoke(sender, e);
        }

        private void btnAcceptAll_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Eula accept button clicked.");
            Next?.Invoke(sender, e);
        }
    }
}
