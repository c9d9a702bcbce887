using Bootstrapper.Models;
using Bootstrapper.Resources;
using System;
using System.Windows;
using WixToolset.BootstrapperApplicationApi;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;

namespace Bootstrapper.ViewModels
{
    internal class FinalPageViewModel : BaseViewModel
    {
        private string completeHeader = string.Empty;
        private string completeMessage = string.Empty;

        public FinalPageViewModel()
        {
        }

        private bool showReadme = true;
        public bool ShowReadme
        {
            get
            {
                return showReadme;
            }
            set
            {
                if (showReadme != value)
                {
                    showReadme = value;
                    OnPropertyChanged("ShowReadme");
                }
            }
        }

        public string ShowReadmeText
        {
            get
            {
                return Resources.Resources.IDS_SHOW_README;
            }
        }

        public Visibility ShowReadmeVisibility
        {
            get
            {
                if (App.ExitCode != 0 || App.Target != InstallTarget.Install)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public string CompleteHeader
        {
            get
            {
                return completeHeader;
            }
        }

        public string CompleteMessage
        {
            get
            {
                return completeMessage;
            }
        }

        public Visibility IsRestart
        {
            get
            {
                return Conversion.BooleanToVisibility(App.RestartRequired);
            }
        }

        public string RestartText
        {
            get
            {
                return Resources.Resources.IDS_RESTART_NOW;
            }
        }

        public string CloseText
        {
            get
            {
                if (App.RestartRequired)
                {
                    return Resources.Resources.IDS_RESTART_LATER;
                }

                return Resources.Resources.IDS_CLOSE;
            }
        }

        public void Refresh()
        {
            if (App.ExitCode == 0)
            {
                if (App.Target == InstallTarget.Modify)
                {
                    completeHeader = Resources.Resources.IDS_COMPLETE_MODIFYSUCCESS_TITLE;
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_MODIFYSUCCESS_CONTENT, AppInfo.Name, string.Empty);
                }
                else if (App.Target == InstallTarget.Repair)
                {
                    completeHeader = Resources.Resources.IDS_COMPLETE_REPAIRSUCCESS_TITLE;
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_REPAIRSUCCESS_CONTENT, AppInfo.Name, string.Empty);
                }
                else if (App.Target == InstallTarget.Uninstall)
                {
                    completeHeader = Resources.Resources.IDS_COMPLETE_UNINSTALLSUCCESS_TITLE;
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_UNINSTALLSUCCESS_CONTENT, AppInfo.Name, string.Empty);
                }
                else
                {
                    completeHeader = Resources.Resources.IDS_COMPLETE_INSTALLSUCCESS_TITLE;
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_INSTALLSUCCESS_CONTENT, AppInfo.Name, string.Empty);
                }
            }
            else
            {
                if (App.Target == InstallTarget.Modify)
                {
                    completeHeader = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_TITLE, Resources.Resources.IDS_COMMON_MODIFICATION_UPPER);
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_CONTENT, Resources.Resources.IDS_COMMON_MODIFY);
                }
                else if (App.Target == InstallTarget.Repair)
                {
                    completeHeader = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_TITLE, Resources.Resources.IDS_COMMON_REPAIR_UPPER);
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_CONTENT, Resources.Resources.IDS_COMMON_REPAIR);
                }
                else if (App.Target == InstallTarget.Uninstall)
                {
                    completeHeader = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_TITLE, Resources.Resources.IDS_COMMON_UNINSTALLATION_UPPER);
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_CONTENT, Resources.Resources.IDS_COMMON_UNINSTALL);
                }
                else
                {
                    completeHeader = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_TITLE, Resources.Resources.IDS_COMMON_INSTALLATION_UPPER);
                    completeMessage = string.Format(Resources.Resources.IDS_COMPLETE_FAILED_CONTENT, Resources.Resources.IDS_COMMON_INSTALL);

                    if (App.State == AppState.Downgrade)
                    {
                        completeMessage += Environment.NewLine + Resources.Resources.IDS_NEWER_INSTALLED;
                    }
                }
            }

            AppendRestartString();

            OnPropertyChanged(string.Empty);
        }

        private void AppendRestartString()
        {
            if (!App.RestartRequired)
            {
                return;
            }

            if (App.Target == InstallTarget.Modify)
            {
                completeMessage += Environment.NewLine + string.Format(Resources.Resources.IDS_RESTART_CONTENT, Resources.Resources.IDS_COMMON_MODIFIED);
            }
            else if (App.Target == InstallTarget.Repair)
            {
                completeMessage += Environment.NewLine + string.Format(Resources.Resources.IDS_RESTART_CONTENT, Resources.Resources.IDS_COMMON_REPAIRED);
            }
            else if (App.Target == InstallTarget.Uninstall)
            {
                completeMessage += Environment.NewLine + string.Format(Resources.Resources.IDS_RESTART_CONTENT, Resources.Resources.IDS_COMMON_UNINSTALLED);
            }
            else
            {
                completeMessage += Environment.NewLine + string.Format(Resources.Resources.IDS_RESTART_CONTENT, Resources.Resources.IDS_COMMON_INSTALLED);
            }
        }
    }
}
