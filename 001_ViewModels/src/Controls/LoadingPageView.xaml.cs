using System.Windows.Controls;

namespace Bootstrapper.Views
{
    public partial class LoadingPageView : UserControl
    {
        public LoadingPageView()
        {
            InitializeComponent();
        }
    }
}
