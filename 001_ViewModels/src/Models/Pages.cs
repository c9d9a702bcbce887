/*
 * Builds the WPF installer UI and runs its message loop. Show records the current thread's
 * dispatcher in App.MainDispatcher and blocks in Dispatcher.Run until Close shuts that dispatcher
 * down. TryLaunchMainWindow creates the main window and its view model and stores a native handle
 * in App.WindowHandle, which Stages later passes to Engine.Apply. BindLoadingPage and BindPages
 * replace the main view model's DisplayPages with a page sequence chosen from App.State. Each Add
 * helper pairs a view with a fresh view model, wires its navigation or Progress events to the main
 * view model, and appends it, so the call order of the helpers is the page order.
 */
using Bootstrapper.Resources;
using Bootstrapper.ViewModels;
using Bootstrapper.Views;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Models
{
    class Pages
    {
        /// <summary>
        /// Blocks the calling thread until Close runs; MainDispatcher is assigned before Run so
        /// that Close and engine callbacks can reach this loop.
        /// </summary>
        public static void Show()
        {
            App.MainDispatcher = Dispatcher.CurrentDispatcher;
            Dispatcher.Run();
        }

        /// <summary>
        /// Relies on Show having already set App.MainDispatcher; the shutdown ends Dispatcher.Run,
        /// and Show then returns.
        /// </summary>
        public static void Close()
        {
            // close the bootstrapper application's dispatcher loop
            App.MainDispatcher.InvokeShutdown();
        }

        /// <summary>
        /// Returns false and stores the exception's HResult in App.ExitCode when the window or view
        /// model cannot be built; it returns true even when the window stays hidden.
        /// </summary>
        public bool TryLaunchMainWindow()
        {
            bool isSuccess = true;

            try
            {
                MainWindowView mainWindow = new MainWindowView();
                MainWindowViewModel mainWindowVM = new MainWindowViewModel();

                mainWindow.DataContext = mainWindowVM;
                // EnsureHandle creates the native window without showing it, so silent runs also
                // get a handle for Engine.Apply.
                App.WindowHandle = new WindowInteropHelper(mainWindow).EnsureHandle();

                if (App.IsUiInteractive)
                {
                    mainWindow.Show();
                }
            }
            catch (Exception ex)
            {
                App.ExitCode = ex.HResult;
                isSuccess = false;

                App.Log(LogLevel.Error, "Exception when launch UI.");
                App.Log(LogLevel.Error, ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// Does nothing in silent mode; clearing first leaves the loading page as the only entry.
        /// </summary>
        public void BindLoadingPage(MainWindowViewModel mainWindow)
        {
            if (App.IsUiInteractive)
            {
                mainWindow.DisplayPages.Clear();
                AddLoadingPage(mainWindow);
            }
        }

        /// <summary>
        /// Installed gets the maintenance pages, Downgrade only the final page, and every other
        /// state gets the install pages; for example Upgrade falls to the else branch and shows
        /// welcome, customize, EULA, progress and final.
        /// </summary>
        public void BindPages(MainWindowViewModel mainWindow)
        {
            if (App.IsUiInteractive)
            {
                mainWindow.DisplayPages.Clear();

                if (App.State == AppState.Installed)
                {
                    BindMaintainPages(mainWindow);
                }
                else if (App.State == AppState.Downgrade)
                {
                    BindMessagePages(mainWindow);
                }
                else
                {
                    BindInstallPages(mainWindow);
                }
            }
        }

        /// <summary>
        /// The install sequence includes the EULA page and passes true so the welcome page shows
        /// install wording.
        /// </summary>
        private void BindInstallPages(MainWindowViewModel mainWindow)
        {
            AddWelcomePage(mainWindow, true);
            AddCustomizePage(mainWindow);
            AddEulaPage(mainWindow);
            AddProgressPage(mainWindow);
            AddFinalPage(mainWindow);
        }

        /// <summary>
        /// The maintenance sequence skips the EULA page and passes false to the welcome page.
        /// </summary>
        private void BindMaintainPages(MainWindowViewModel mainWindow)
        {
            AddWelcomePage(mainWindow, false);
            AddCustomizePage(mainWindow);
            AddProgressPage(mainWindow);
            AddFinalPage(mainWindow);
        }

        /// <summary>
        /// A blocked downgrade shows only the final page.
        /// </summary>
        private void BindMessagePages(MainWindowViewModel mainWindow)
        {
            AddFinalPage(mainWindow);
        }

        private void AddLoadingPage(MainWindowViewModel mainWindow)
        {
            LoadingPageView loadingPage = new LoadingPageView();
            LoadingPageViewModel loadingPageVM = new LoadingPageViewModel();
            loadingPage.DataContext = loadingPageVM;

            // Chains detection to navigation: Stages.DetectComplete raises
            // Progress.NotifyDetectComplete, the loading view model handles it, and its Ready
            // event reaches the main view model's DetectComplete.
            Progress.NotifyDetectComplete += loadingPageVM.DetectComplete;
            loadingPageVM.Ready += mainWindow.DetectComplete;

            mainWindow.DisplayPages.Add(loadingPage);
        }

        private void AddWelcomePage(MainWindowViewModel mainWindow, bool isInstall)
        {
            WelcomePageView welcomePage = new WelcomePageView();
            WelcomePageViewModel welcomePageVM = new WelcomePageViewModel(isInstall);
            welcomePage.DataContext = welcomePageVM;

            // The welcome page is first, so it wires only Next.
            welcomePage.Next += mainWindow.PageNext;

            mainWindow.DisplayPages.Add(welcomePage);
        }

        private void AddCustomizePage(MainWindowViewModel mainWindow)
        {
            CustomizePageView customizePage = new CustomizePageView();
            CustomizePageViewModel customizePageVM = new CustomizePageViewModel();
            customizePage.DataContext = customizePageVM;

            customizePage.Next += mainWindow.PageNext;
            customizePage.Back += mainWindow.PageBack;

            mainWindow.DisplayPages.Add(customizePage);
        }

        private void AddEulaPage(MainWindowViewModel mainWindow)
        {
            EulaPageView eulaPage = new EulaPageView();
            EulaPageViewModel eulaPageVM = new EulaPageViewModel();
            eulaPage.DataContext = eulaPageVM;

            eulaPage.Next += mainWindow.PageNext;
            eulaPage.Back += mainWindow.PageBack;

            mainWindow.DisplayPages.Add(eulaPage);
        }

        private void AddProgressPage(MainWindowViewModel mainWindow)
        {
            ProgressPageView progressPage = new ProgressPageView();
            ProgressPageViewModel progressPageVM = new ProgressPageViewModel();
            progressPage.DataContext = progressPageVM;

            // The progress view model receives percentages and messages through the static
            // Progress events; its own Next, not the view, moves the main window on.
            Progress.NotifyProgressUpdate += progressPageVM.UpdateProgress;
            Progress.NotifyProgressComplete += progressPageVM.Complete;
            progressPageVM.Next += mainWindow.PageNext;

            mainWindow.DisplayPages.Add(progressPage);
        }

        private void AddFinalPage(MainWindowViewModel mainWindow)
        {
            FinalPageView finalPage = new FinalPageView();
            FinalPageViewModel finalPageVM = new FinalPageViewModel();
            // No navigation handlers are attached, so this page ends every sequence.
            finalPage.DataContext = finalPageVM;

            mainWindow.DisplayPages.Add(finalPage);
        }
    }
}
