using Bootstrapper.Models;
using System;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper
{
    //
    // BootstrapperApp 引导程序应用类
    // Burn启动的入口: 初始化, 绑定各阶段, 显示主界面, 检测, 运行消息循环, 退出
    //
    class BootstrapperApp : BootstrapperApplication
    {
        private IEngine? engine;
        private IBootstrapperCommand? command;

        public static bool RestartNow { get; set; }

        [STAThread]
        static void Main()
        {
            ManagedBootstrapperApplication.Run(new BootstrapperApp());
        }

        protected override void OnCreate(CreateEventArgs args)
        {
            engine = args.Engine;
            command = args.Command;
        }

        protected override void Run()
        {
            App.Initialize(engine!, command!);

            new Stages().Binding(this);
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
