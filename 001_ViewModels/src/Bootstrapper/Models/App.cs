/*
 * Holds the bootstrapper's process-wide state in static properties: the engine and command
 * received at startup, the UI dispatcher, the window handle, and flags that track the install.
 * Initialize must run first, because it stores the engine that Log, ApplyParameters and
 * AppInfo.Initialize all call through, and it resets every flag before handing over to AppInfo.
 * ApplyParameters collects the language and path choices into AppInfo.InstallParameters and writes
 * each entry to the engine as a string variable.
 */
using System.Windows.Threading;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Models
{
    //
    // App 全局应用类
    // 程序启动后的全局状态信息
    //
    static class App
    {
        #region Bootstrapper

        public static IEngine Engine { get; set; }

        public static IBootstrapperCommand Command { get; set; }

        public static nint WindowHandle { get; set; }

        public static Dispatcher MainDispatcher { get; set; }

        public static readonly int InstallFailureErrorCode = 1603; //Error_InstallFailure

        #endregion

        #region Application

        public static AppState State { get; set; }

        public static InstallTarget Target { get; set; }

        public static int ExitCode { get; set; }

        public static bool IsUiInteractive { get; set; }

        public static bool IsCustomize { get; set; }

        public static bool RestartRequired { get; set; }

        #endregion

        public static void Initialize(IEngine engine, IBootstrapperCommand command)
        {
            App.Engine = engine;
            App.Command = command;
            App.WindowHandle = nint.Zero;
            // Stores the dispatcher of whichever thread runs Initialize, so calling it off the UI
            // thread would tie MainDispatcher to that thread instead.
            App.MainDispatcher = Dispatcher.CurrentDispatcher;
            App.State = AppState.Absent;
            App.Target = InstallTarget.Unknown;
            App.ExitCode = 0;
            // Only full display counts as interactive; every other display mode leaves this false.
            App.IsUiInteractive = command.Display == Display.Full;
            App.IsCustomize = false;
            App.RestartRequired = false;

            // AppInfo.Initialize reads App.Engine, so it has to come after the engine is assigned
            // above.
            AppInfo.Initialize();
        }

        public static void Log(LogLevel level, string message)
        {
            Engine.Log(level, message);
        }

        public static void ApplyParameters()
        {
            // The language is sent for every target except uninstall, using the LanguageIndex
            // entry of LanguageList; an index outside the list throws here.
            if (Target != InstallTarget.Uninstall)
            {
                AppInfo.AddParameter("InstallLanguage", AppInfo.LanguageList[AppInfo.LanguageIndex]);
            }

            if (IsCustomize)
            {
                // A custom path is passed only when the user chose to customize, so otherwise the
                // engine keeps its own default.
                AppInfo.AddParameter("InstallPath", AppInfo.InstallPath);
            }

            foreach (var parameter in AppInfo.InstallParameters)
            {
                // Every collected entry is written, including ones added earlier through
                // AppInfo.AddParameter, and an existing name carries its latest value.
                Engine.SetVariableString(parameter.Key, parameter.Value, false);
            }
        }
    }
}
