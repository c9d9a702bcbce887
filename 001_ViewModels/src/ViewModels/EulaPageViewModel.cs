using System.Windows;
using System.Windows.Documents;
using Bootstrapper.Models;

namespace Bootstrapper.ViewModels
{
    internal class EulaPageViewModel : BaseViewModel
    {
        public EulaPageViewModel()
        {
        }

        public string EulaHeader
        {
            get
            {
                return Resources.Resources.IDS_EULA_TITLE;
            }
        }

        public string ReadMeText
        {
            get
            {
                return Resources.Resources.IDS_EULA_README;
            }
        }

        public string AcceptAllText
        {
            get
            {
                return Resources.Resources.IDS_EULA_ACCEPTALL;
            }
        }

        public string DeclineText
        {
            get
            {
                return Resources.Resources.IDS_EULA_DECLINE;
            }
        }

        public FlowDocument EulaDocument
        {
            get
            {
                return Conversion.BytesToFlowDocument_Rtf(Resources.Resources.FILE_EULA);
            }
        }

        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
