using System;
using System.Windows;
using System.Windows.Media;
using Bootstrapper.Models;
using Bootstrapper.Resources;
using WixToolset.BootstrapperApplicationApi;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using System.IO;
using System.Windows.Forms;

namespace Bootstrapper.ViewModels
{
    internal class CustomizePageViewModel : BaseViewModel
    {
        public CustomizePageViewModel()
        {
        }

        public string CustomizeTitle
        {
            get
            {
                if (App.IsCustomize)
                {
                    return Resources.Resources.IDS_CUSTOMIZE_TITLE;
                }

                return Resources.Resources.IDS_COMMON_MODIFY_UPPER;
            }
        }

        public string FeaturesHeader
        {
            get
            {
                return AppInfo.Name;
            }
        }

        public ImageSource InfoIcon
        {
            get
            {
                return Conversion.BytesToImage(Resources.Resources.IMG_INFO);
            }
        }

        public string UpgradeToolTip
        {
            get
            {
                return Resources.Resources.IDS_EARLIER_INSTALLED;
            }
        }

        public Visibility IsUpgrade
        {
            get
            {
                return Conversion.BooleanToVisibility(App.State == AppState.Upgrade);
            }
        }

        public string AppSize
        {
            get
            {
                return AppInfo.GetAppSizeString();
            }
        }

        public string TotalSizeToolTip
        {
            get
            {
                return Resources.Resources.IDS_TOTALSIZE_TOOLTIP;
            }
        }

        public string TotalSize
        {
            get
            {
                return Resources.Resources.IDS_TOTAL + " " + AppInfo.GetTotalSizeString();
            }
        }

        public Visibility LocationVisibility
        {
            get
            {
                return Conversion.BooleanToVisibility(App.IsCustomize);
            }
        }

        public string Location
        {
            get
            {
                return Resources.Resources.IDS_LOCATION;
            }
        }

        public string InstallPath
        {
            get
            {
                return AppInfo.InstallPath;
            }
            set
            {
                AppInfo.InstallPath = value;
            }
        }

        public string FreeSpace
        {
            get
            {
                return string.Format(Resources.Resources.IDS_FREE_SPACE, GetDriveFreeSpace());
            }
        }

        public string BackText
        {
            get
            {
                return Resources.Resources.IDS_BACK;
            }
        }

        public string NextText
        {
            get
            {
                string nextText = string.Empty;
                if (App.IsCustomize)
                {
                    nextText = Resources.Resources.IDS_INSTALL;
                }
                else if (App.Target == InstallTarget.Modify)
                {
                    nextText = Resources.Resources.IDS_MODIFY;
                }
                else
                {
                    nextText = Resources.Resources.IDS_NEXT;
                }

                return nextText;
            }
        }

        private string GetDriveFreeSpace()
        {
            string freeSpace = string.Empty;

            try
            {
                DriveInfo installDrive = new(InstallPath.Substring(0, 1));

                freeSpace = Conversion.LongSizeToString(installDrive.AvailableFreeSpace);
            }
            catch (Exception ex)
            {
                App.Log(LogLevel.Error, "Failed to get Drive: " +
                    InstallPath.Substring(0, Math.Min(1, InstallPath.Length)) +
                    " info with exception: " +
                    ex.Message);
            }

            return freeSpace;
        }

        public void OpenFolderBrowser()
        {
            using (FolderBrowserDialog folderDlg = new())
            {
                folderDlg.Description = Resources.Resources.IDS_LOCATION;
                folderDlg.SelectedPath = AppInfo.InstallPath;

                if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                    !string.IsNullOrWhiteSpace(folderDlg.SelectedPath))
                {
                    InstallPath = folderDlg.SelectedPath;
                    OnPropertyChanged("InstallPath");
                }
            }
        }

        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }

        public void UpdateSize()
        {
            OnPropertyChanged("AppSize");
            OnPropertyChanged("TotalSize");
            OnPropertyChanged("FreeSpace");
        }
    }
}
