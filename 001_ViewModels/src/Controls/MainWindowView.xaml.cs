using Bootstrapper.Models;
using Bootstrapper.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Views
{
    public partial class MainWindowView : Window
    {
        public MainWindowView()
        {
            InitializeComponent();
        }

        private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!((MainWindowViewModel)DataContext).EnableCloseButton) // no closing while applying (Alt+F4)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = MessageBox.Show(this,
                Bootstrapper.Resources.Resources.IDS_CONFIRM_CLOSE_MESSAGE,
                Bootstrapper.Resources.Resources.IDS_CONFIRM_CLOSE_TITLE,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question) != MessageBoxResult.Yes;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            App.Log(LogLevel.Standard, "Main window closed.");
            Pages.Close();
        }
    }
}
