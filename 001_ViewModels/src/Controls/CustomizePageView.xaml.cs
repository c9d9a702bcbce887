using Bootstrapper.Models;
using Bootstrapper.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Views
{
    public partial class CustomizePageView : UserControl
    {
        public CustomizePageView()
        {
            InitializeComponent();
        }

        public event EventHandler? Next;
        public event EventHandler? Back;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((CustomizePageViewModel)DataContext).Refresh(); // mode and language may have changed
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            CustomizePageViewModel customizePageVM = (CustomizePageViewModel)DataContext;
            customizePageVM.OpenFolderBrowser();
            customizePageVM.UpdateSize();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Customize back button clicked.");
            Back?.Invoke(sender, e);
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            App.Log(LogLevel.Standard, "Customize next button clicked.");
            Next?.Invoke(sender, e);
        }
    }
}
