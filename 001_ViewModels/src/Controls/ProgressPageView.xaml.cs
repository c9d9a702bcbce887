using Bootstrapper.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Bootstrapper.Views
{
    public partial class ProgressPageView : UserControl
    {
        public ProgressPageView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ProgressPageViewModel progressPageVM = (ProgressPageViewModel)DataContext;
            progressPageVM.Refresh(); // the target is chosen now
            progressPageVM.Plan(); // Stages take over: plan, apply, then Next to the final page
        }
    }
}
