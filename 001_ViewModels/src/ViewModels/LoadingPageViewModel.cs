using System;
using System.Windows.Media;
using Bootstrapper.Models;

namespace Bootstrapper.ViewModels
{
    internal class LoadingPageViewModel : BaseViewModel
    {
        public LoadingPageViewModel()
        {
        }

        public ImageSource LoadingSpinnerImageSource
        {
            get
            {
                return Conversion.BytesToImage(Resources.Resources.IMG_SPINNER);
            }
        }

        public string LoadingText
        {
            get
            {
                return Resources.Resources.IDS_PREPARING_SETUP;
            }
        }

        public event EventHandler? Ready;
        public void DetectComplete(object? sender, EventArgs e)
        {
            // Application Dispatcher is main, send messages to this thread.
            App.MainDispatcher.Invoke(() =>
            {
                Ready?.Invoke(sender, e);
            });
        }
    }
}
