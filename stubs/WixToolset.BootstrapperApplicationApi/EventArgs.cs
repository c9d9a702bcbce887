// Stand-in for the WiX Burn API (WixToolset.BootstrapperApplicationApi): replaces the event
// arguments that Burn fills and raises through BootstrapperApplication's events.
using System;

namespace WixToolset.BootstrapperApplicationApi
{
    public class CreateEventArgs : EventArgs
    {
        public IEngine Engine { get; }

        public IBootstrapperCommand Command { get; }
    }

    public class StartupEventArgs : EventArgs { }

    public class ShutdownEventArgs : EventArgs
    {
        public BOOTSTRAPPER_SHUTDOWN_ACTION Action { get; set; }
    }

    public class DetectRelatedBundleEventArgs : EventArgs
    {
        public string Version { get; }
    }

    public class DetectRelatedMsiPackageEventArgs : EventArgs
    {
        public string PackageId { get; }

        public string Version { get; }
    }

    public class DetectPackageCompleteEventArgs : EventArgs
    {
        public string PackageId { get; }

        public PackageState State { get; }
    }

    public class DetectCompleteEventArgs : EventArgs
    {
        public int Status { get; }
    }

    public class PlanBeginEventArgs : EventArgs { }

    public class PlanMsiFeatureEventArgs : EventArgs
    {
        public string PackageId { get; }

        public FeatureState State { get; set; }
    }

    public class PlanRelatedBundleEventArgs : EventArgs
    {
        public string BundleId { get; }

        public RequestState State { get; set; }
    }

    public class PlanCompleteEventArgs : EventArgs
    {
        public int Status { get; }
    }

    public class ApplyBeginEventArgs : EventArgs { }

    public class CacheAcquireProgressEventArgs : EventArgs
    {
        public string PackageOrContainerId { get; }

        public int OverallPercentage { get; }
    }

    public class CachePayloadExtractProgressEventArgs : CacheAcquireProgressEventArgs { }

    public class CacheVerifyProgressEventArgs : CacheAcquireProgressEventArgs { }

    public class CacheContainerOrPayloadVerifyProgressEventArgs : CacheAcquireProgressEventArgs { }

    public class CacheCompleteEventArgs : EventArgs { }

    public class ExecuteProgressEventArgs : EventArgs
    {
        public string PackageId { get; }

        public int OverallPercentage { get; }
    }

    public class ApplyCompleteEventArgs : EventArgs
    {
        public int Status { get; }

        public ApplyRestart Restart { get; }
    }
}
