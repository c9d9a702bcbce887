using System.Collections.Generic;
using System.Windows;
using Bootstrapper.Models;

namespace Bootstrapper.ViewModels
{
    internal class WelcomePageViewModel : BaseViewModel
    {
        private readonly bool isInstallMode = true;

        public WelcomePageViewModel(bool isInstall)
        {
            isInstallMode = isInstall;
        }

        public List<string> LanguageItems
        {
            get
            {
                return AppInfo.LanguageDisplayList;
            }
        }

        public int LanguageSelectedIndex
        {
            get
            {
                return AppInfo.LanguageIndex;
            }
            set
            {
                if (AppInfo.LanguageIndex == value)
                {
                    OnPropertyChanged("LanguageSelectedIndex");
                    return;
                }

                AppInfo.LanguageIndex = value;
                Languages.UpdateCulture(null);
                OnPropertyChanged(string.Empty);

                LanguageSelectedIndex = value;
            }
        }

        public string SetupSubTitle
        {
            get
            {
                return Resources.Resources.IDS_WELCOME_SUBTITLE;
            }
        }

        public string ProductVersion
        {
            get
            {
                return "V" + AppInfo.Version;
            }
        }

        public Visibility InstallButtonGroupVisibility
        {
            get
            {
                return Conversion.BooleanToVisibility(isInstallMode);
            }
        }

        public string InstallNowButtonText
        {
            get
            {
                return Resources.Resources.IDS_INSTALL_NOW;
            }
        }

        public string CustomizeButtonText
        {
            get
            {
                return Resources.Resources.IDS_CUSTOMIZE;
            }
        }

        public Visibility MaintainButtonGroupVisibility
        {
            get
            {
                return Conversion.BooleanToVisibility(!isInstallMode);
            }
        }

        public string ModifyButtonText
        {
            get
            {
                return Resources.Resources.IDS_MODIFY;
            }
        }

        public string RepairButtonText
        {
            get
            {
                return Resources.Resources.IDS_REPAIR;
            }
        }

        public string UninstallButtonText
        {
            get
            {
                return Resources.Resources.IDS_UNINSTALL;
            }
        }
    }
}
