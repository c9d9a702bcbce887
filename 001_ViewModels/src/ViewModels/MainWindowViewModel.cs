using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using Bootstrapper.Models;
using Bootstrapper.Resources;
using Bootstrapper.Views;

namespace Bootstrapper.ViewModels
{
    internal class MainWindowViewModel : BaseViewModel
    {
        private int currentPageIndex = 0;
        private Pages pages = new();
        public List<UserControl> DisplayPages = new();

        public MainWindowViewModel()
        {
            pages.BindLoadingPage(this);
            Languages.CultureChanged += (sender, e) => OnPropertyChanged(string.Empty); // GlobalFontFamily
        }

        public FontFamily GlobalFontFamily
        {
            get
            {
                return new FontFamily(Resources.Resources.IDS_GLOBALFONTFAMILY);
            }
        }

        public ImageSource MainWindowIconImageSource
        {
            get
            {
                return Conversion.BytesToImage(Resources.Resources.IMG_BOOTSTRAPPER);
            }
        }

        private bool enableCloseButton = true;
        public bool EnableCloseButton
        {
            get
            {
                return enableCloseButton;
            }

            private set
            {
                if (enableCloseButton != value)
                {
                    enableCloseButton = value;
                    OnPropertyChanged("EnableCloseButton");
                }
            }
        }

        public string SetupTitle
        {
            get
            {
                return AppInfo.Name + " Installer";
            }
        }

        public ImageSource HeaderBackground
        {
            get
            {
                return Conversion.BytesToImage(Resources.Resources.IMG_HEADER);
            }
        }

        public UserControl? CurrentPage
        {
            get
            {
                if (DisplayPages.Count > currentPageIndex)
                {
                    return DisplayPages[currentPageIndex];
                }

                return null;
            }
        }

        public void DetectComplete(object? sender, EventArgs e)
        {
            pages.BindPages(this);
            UpdatePageState();
        }

        public void PageNext(object? sender, EventArgs e)
        {
            currentPageIndex++;

            if (!App.IsCustomize &&
                App.Target != InstallTarget.Modify &&
                CurrentPage is CustomizePageView)
            {
                currentPageIndex++;
            }

            UpdatePageState();
        }

        public void PageBack(object? sender, EventArgs e)
        {
            currentPageIndex--;

            if (!App.IsCustomize &&
                App.Target != InstallTarget.Modify &&
                CurrentPage is CustomizePageView)
            {
                currentPageIndex--;
            }

            UpdatePageState();
        }

        private void UpdatePageState()
        {
            OnPropertyChanged("CurrentPage");

            if (CurrentPage is ProgressPageView)
            {
                EnableCloseButton = false;
            }
            else
            {
                EnableCloseButton = true;
            }
        }
    }
}
