// Stand-in for the WiX Burn API (WixToolset.BootstrapperApplicationApi): replaces BootstrapperApplication,
// whose events Burn raises, and ManagedBootstrapperApplication.Run, through which Burn runs it.
using System;

#pragma warning disable CS0067 // only Burn raises these events

namespace WixToolset.BootstrapperApplicationApi
{
    public abstract class BootstrapperApplication
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler<ShutdownEventArgs> Shutdown;
        public event EventHandler<DetectRelatedBundleEventArgs> DetectRelatedBundle;
        public event EventHandler<DetectRelatedMsiPackageEventArgs> DetectRelatedMsiPackage;
        public event EventHandler<DetectPackageCompleteEventArgs> DetectPackageComplete;
        public event EventHandler<DetectCompleteEventArgs> DetectComplete;
        public event EventHandler<PlanBeginEventArgs> PlanBegin;
        public event EventHandler<PlanMsiFeatureEventArgs> PlanMsiFeature;
        public event EventHandler<PlanRelatedBundleEventArgs> PlanRelatedBundle;
        public event EventHandler<PlanCompleteEventArgs> PlanComplete;
        public event EventHandler<ApplyBeginEventArgs> ApplyBegin;
        public event EventHandler<CacheAcquireProgressEventArgs> CacheAcquireProgress;
        public event EventHandler<CachePayloadExtractProgressEventArgs> CachePayloadExtractProgress;
        public event EventHandler<CacheVerifyProgressEventArgs> CacheVerifyProgress;
        public event EventHandler<CacheContainerOrPayloadVerifyProgressEventArgs> CacheContainerOrPayloadVerifyProgress;
        public event EventHandler<ExecuteProgressEventArgs> ExecuteProgress;
        public event EventHandler<CacheCompleteEventArgs> CacheComplete;
        public event EventHandler<ApplyCompleteEventArgs> ApplyComplete;

        // Burn hands in its engine and the command first, then raises Startup, then calls Run on the UI thread.
        protected virtual void OnCreate(CreateEventArgs args)
        {
        }

        protected abstract void Run();
    }

    public static class ManagedBootstrapperApplication
    {
        // Connects to the Burn process that started this one, then calls OnCreate, raises Startup and calls Run;
        // only Burn can do that, so the stand-in refuses.
        public static void Run(BootstrapperApplication application)
        {
            throw new PlatformNotSupportedException("Only the WiX Burn engine can run a bootstrapper application.");
        }
    }
}
