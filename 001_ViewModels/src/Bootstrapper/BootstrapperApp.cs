using Bootstrapper.Models;
using System;
using System.Windows.Threading;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper
{
    //
    // BootstrapperApp 引导程序应用类
    // Burn启动的入口: 初始化, 绑定各阶段, 显示主界面, 检测, 运行消息循环, 退出
    //
    class BootstrapperApp : BootstrapperApplication
    {
        public static bool RestartNow { get; set; }

        [STAThread]
        static void Main()
        {
            ManagedBootstrapperApplication.Run(new BootstrapperApp());
        }

        // Burn raises Startup after OnCreate, so the stages are bound here
        protected override void OnCreate(CreateEventArgs args)
        {
            App.Initialize(args.Engine, args.Command);

            new Stages().Binding(this);
        }

        protected override void Run()
        {
            App.MainDispatcher = Dispatcher.CurrentDispatcher; // Run has the UI thread, OnCreate had Burn's

            Shutdown += (sender, e) =>
            {
                if (RestartNow) // restart now chosen on the final page
                {
                    e.Action = BOOTSTRAPPER_SHUTDOWN_ACTION.Restart;
                }
            };

            if (new Pages().TryLaunchMainWindow())
            {
                App.Engine.Detect();

                Pages.Show();
            }

            App.Engine.Quit(App.ExitCode);
        }
    }
}
