/*
 * Handles the WiX Burn engine's detect, plan and apply callbacks for this bundle, and Binding must
 * attach them before the engine starts detecting. The detect handlers compare the related bundle
 * or package version with AppInfo.Version to set App.State. DetectComplete then either signals the
 * UI through Progress, or in silent mode picks App.Target from the command-line action and calls
 * Engine.Plan. PlanComplete calls Engine.Apply with App.WindowHandle. The cache and execute
 * handlers push percentages and localized messages into Progress, and ApplyComplete reports
 * completion to the UI or, in silent mode, closes the dispatcher loop. A failed stage stores its
 * status in App.ExitCode.
 */
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Models
{
    /// <summary>
    /// The detect handlers treat Absent as meaning that no earlier bundle or package has set a
    /// state yet.
    /// </summary>
    enum AppState
    {
        Absent,
        Installed,
        Downgrade,
        Upgrade
    }

    /// <summary>
    /// ExecuteProgress checks for Uninstall to choose its message text.
    /// </summary>
    enum InstallTarget
    {
        Unknown,
        Install,
        Uninstall,
        Repair,
        Modify
    }

    class Stages
    {
        /// <summary>
        /// Each call adds the handlers again, so calling it twice would run every handler twice per
        /// event.
        /// </summary>
        public void Binding(BootstrapperApp bootstrapper)
        {
            // plan

            bootstrapper.Startup += Startup;
            bootstrapper.DetectRelatedBundle += DetectRelatedBundle;
            bootstrapper.DetectRelatedMsiPackage += DetectRelatedMsiPackage;
            bootstrapper.DetectPackageComplete += DetectPackageComplete;
            bootstrapper.DetectComplete += DetectComplete;
            bootstrapper.PlanBegin += PlanBegin;
            bootstrapper.PlanMsiFeature += PlanMsiFeature;
            bootstrapper.PlanRelatedBundle += PlanRelatedBundle;
            bootstrapper.PlanComplete += PlanComplete;

            // apply

            bootstrapper.ApplyBegin += ApplyBegin;
            bootstrapper.CacheAcquireProgress += CacheAcquireProgress;
            bootstrapper.CachePayloadExtractProgress += CachePayloadExtractProgress;
            bootstrapper.CacheVerifyProgress += CacheVerifyProgress;
            bootstrapper.CacheContainerOrPayloadVerifyProgress += CacheContainerOrPayloadVerifyProgress;
            bootstrapper.ExecuteProgress += ExecuteProgress;
            bootstrapper.CacheComplete += CacheComplete;
            bootstrapper.ApplyComplete += ApplyComplete;
        }

        /// <summary>
        /// Only zero counts as success; any other status, negative or positive, is treated as a
        /// failure.
        /// </summary>
        static bool IsStageFailure(int hResult)
        {
            return hResult != 0;
        }

        /// <summary>
        /// CompareVersions is positive when this bundle is newer; for example, version 2.0 against
        /// a detected 1.5 gives Upgrade with RelatedVersion 1.5, against 3.0 gives Downgrade, and
        /// against 2.0 gives Installed with RelatedVersion left unchanged.
        /// </summary>
        static void SetAppState(string version)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application current app version is " + AppInfo.Version + ".");

            if (App.Engine.CompareVersions(AppInfo.Version, version) > 0) // upgrade to newer version
            {
                App.State = AppState.Upgrade;
                AppInfo.RelatedVersion = version;
            }
            else if (App.Engine.CompareVersions(AppInfo.Version, version) < 0) // downgrade to older version
            {
                App.State = AppState.Downgrade;
                AppInfo.RelatedVersion = version;
            }
            else
            {
                App.State = AppState.Installed;
            }

            App.Log(LogLevel.Standard, "Bootstrapper application set app state to " + App.State + ".");
        }

        #region Plan Handlers

        public void Startup(object sender, StartupEventArgs e)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application stargin up.");
        }

        /// <summary>
        /// No Absent guard here, so when several related bundles are reported, the last one sets
        /// App.State.
        /// </summary>
        public void DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application DetectRelatedBundle with version " + e.Version + ".");

            SetAppState(e.Version);
        }

        /// <summary>
        /// Acts only on the main package and only while no state is set, so the first version found
        /// wins.
        /// </summary>
        public void DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            if (App.State != AppState.Absent) // already detected as installed, no need to continue
            {
                return;
            }

            if (AppInfo.Id == e.PackageId) // only the package being detected
            {
                App.Log(LogLevel.Standard, $"Bootstrapper application DetectRelatedMsiPackage: {e.PackageId} with version {e.Version}.");

                SetAppState(e.Version);
            }
        }

        /// <summary>
        /// Marks a present main package as Installed without comparing versions, and only when no
        /// earlier callback has already set Upgrade, Downgrade or Installed.
        /// </summary>
        public void DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            if (App.State != AppState.Absent) // already detected as installed, no need to continue
            {
                return;
            }

            if (AppInfo.Id == e.PackageId) // only the package being detected
            {
                if (e.State == PackageState.Present) // package is installed
                {
                    App.Log(LogLevel.Standard, "Bootstrapper application DetectPackageComplete: find " + e.PackageId + " already installed.");
                    App.State = AppState.Installed;
                }
            }
        }

        public void DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application DetectComplete stage start.");

            // On a detect failure, silent mode closes the loop; interactive mode returns without
            // raising Progress.DetectComplete, so the loading page is not told.
            if (IsStageFailure(e.Status))
            {
                App.ExitCode = e.Status;

                App.Log(LogLevel.Error, $"Bootstrapper application Detect stage error with code {e.Status}.");

                if (App.IsUiInteractive == false)
                {
                    Pages.Close();
                }

                return;
            }

            App.Log(LogLevel.Standard, "Bootstrapper application DetectComplete stage end.");

            // A downgrade is allowed only for uninstall; otherwise the failure exit code is set,
            // an interactive run goes on with Target Install so BindPages can show the message
            // page, and a silent run stops here.
            if ((App.State == AppState.Downgrade) && (App.Command.Action != LaunchAction.Uninstall))
            {
                App.Log(LogLevel.Error, "A newer version " + AppInfo.RelatedVersion + " already installed.");
                App.Log(LogLevel.Error, "Downgrade is prohibited, please manually uninstall it before trying again.");

                App.ExitCode = App.InstallFailureErrorCode;

                if (App.IsUiInteractive) // for install and repair modes: let user to check UI
                {
                    App.Target = InstallTarget.Install; // show welcome page when downgraded
                }
                else // for silent modes: exit bootstrapper application
                {
                    Pages.Close();
                    return;
                }
            }

            App.Log(LogLevel.Standard, "Bootstrapper application start plan.");

            // Interactive runs leave planning to the UI once it learns detection is done.
            if (App.IsUiInteractive)
            {
                Progress.DetectComplete(); // let DisplayPages know
            }
            else // plan directly without UI
            {
                // The command-line action picks the plan; any action other than Repair or
                // Uninstall, such as Modify, plans an install.
                if (App.Command.Action == LaunchAction.Repair)
                {
                    App.Log(LogLevel.Standard, "Bootstrapper application plan to repair.");

                    App.Target = InstallTarget.Repair;

                    App.Log(LogLevel.Standard, $"Current App.State={App.State}");

                    // Called before Plan in each branch so that whatever it applies is in place
                    // when planning starts.
                    App.ApplyParameters();
                    App.Engine.Plan(LaunchAction.Repair);
                }
                else if (App.Command.Action == LaunchAction.Uninstall)
                {
                    App.Log(LogLevel.Standard, "Bootstrapper application plan to uninstall.");

                    App.Target = InstallTarget.Uninstall;

                    App.ApplyParameters();
                    App.Engine.Plan(LaunchAction.Uninstall);
                }
                else
                {
                    App.Log(LogLevel.Standard, "Bootstrapper application plan to install.");

                    App.Target = InstallTarget.Install;

                    App.ApplyParameters();
                    App.Engine.Plan(LaunchAction.Install); // plan would cause PlanBegin stage
                }
            }
        }

        public void PlanBegin(object sender, PlanBeginEventArgs e)
        {
            // Called before each resource lookup so that the strings follow the chosen culture on
            // the engine's callback thread.
            Languages.EnsureCurrentThreadCulture();

            Progress.UpdateMessage(Resources.Resources.IDS_PLANNING_CHANGES);
        }

        /// <summary>
        /// Every feature of the main package is requested locally, whatever the engine's default;
        /// features of other packages keep their planned state.
        /// </summary>
        public void PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            if (e.PackageId == AppInfo.Id)
            {
                e.State = FeatureState.Local;
            }
        }
        /// <summary>
        /// During an upgrade each related bundle is planned Absent, so the old bundle is removed;
        /// in other states the engine's request is kept.
        /// </summary>
        public void PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application PlanRelatedBundle for bundle " + e.BundleId + ".");

            if (App.State == AppState.Upgrade)
            {
                e.State = RequestState.Absent;

                App.Log(LogLevel.Standard, "Bootstrapper application planned to remove old bundle during upgrade.");
            }
        }

        public void PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            App.Log(LogLevel.Standard, "Bootstrapper application PlanComplete stage start.");

            // After a plan failure Apply is never called; the UI is told to finish, or a silent
            // run ends its loop.
            if (IsStageFailure(e.Status))
            {
                App.ExitCode = e.Status;

                App.Log(LogLevel.Error, $"Bootstrapper application Plan stage error with code {e.Status}.");

                if (App.IsUiInteractive)
                {
                    Progress.Complete(); // let DisplayPages know
                }
                else
                {
                    Pages.Close();
                }

                return;
            }

            App.Log(LogLevel.Standard, "Bootstrapper application PlanComplete stage end.");

            App.Log(LogLevel.Standard, "Bootstrapper application start apply.");

            // The handle from TryLaunchMainWindow serves as the engine's owner window during
            // apply.
            App.Engine.Apply(App.WindowHandle);
        }

        #endregion Plan Handlers

        #region Apply Handlers

        public void ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            Progress.UpdateMessage(Resources.Resources.IDS_APPLYING_CHANGES);
        }

        public void CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            // Only the overall cache percentage is stored, and the progress view model reads it
            // when UpdateMessage raises its event.
            Progress.CacheStagePercent = e.OverallPercentage;

            Progress.UpdateMessage(string.Format(Resources.Resources.IDS_RETRIEVING_PACKAGE, e.PackageOrContainerId));
        }

        public void CachePayloadExtractProgress(object sender, CachePayloadExtractProgressEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            Progress.CacheStagePercent = e.OverallPercentage;

            Progress.UpdateMessage(string.Format(Resources.Resources.IDS_EXTRACTING_PACKAGE, e.PackageOrContainerId));
        }

        public void CacheVerifyProgress(object sender, CacheVerifyProgressEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            Progress.CacheStagePercent = e.OverallPercentage;

            Progress.UpdateMessage(string.Format(Resources.Resources.IDS_VERIFYING_PACKAGE, e.PackageOrContainerId));
        }

        public void CacheContainerOrPayloadVerifyProgress(object sender, CacheContainerOrPayloadVerifyProgressEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            Progress.CacheStagePercent = e.OverallPercentage;

            Progress.UpdateMessage(string.Format(Resources.Resources.IDS_VERIFYING_PACKAGE, e.PackageOrContainerId));
        }

        public void CacheComplete(object sender, CacheCompleteEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            // Set to 100 explicitly because the last acquire, extract or verify callback may
            // report less.
            Progress.CacheStagePercent = 100;

            Progress.UpdateMessage(Resources.Resources.IDS_CACHING_COMPLETE);
        }

        public void ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            Progress.ApplyStagePercent = e.OverallPercentage;

            // Only an Uninstall target uses the uninstall text; Install, Repair and Modify all
            // show the installing text with the package id.
            Progress.UpdateMessage(string.Format((App.Target == InstallTarget.Uninstall) ? Resources.Resources.IDS_UNINSTALLING_PACKAGE : Resources.Resources.IDS_INSTALLING_PACKAGE, e.PackageId));
        }

        public void ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            Languages.EnsureCurrentThreadCulture();

            App.Log(LogLevel.Standard, "Bootstrapper application ApplyComplete stage start.");

            // The bar and message show completion even when the status below reports a failure.
            Progress.ApplyStagePercent = 100;

            Progress.UpdateMessage(Resources.Resources.IDS_APPLYING_COMPLETE);

            // An apply failure only records the status; the flow still goes on to finish the UI or
            // close the loop.
            if (IsStageFailure(e.Status))
            {
                App.ExitCode = e.Status;

                App.Log(LogLevel.Error, $"Bootstrapper application Apply stage error with code {e.Status}.");
            }

            App.Log(LogLevel.Standard, "Bootstrapper application ApplyComplete stage end.");

            // The restart flag is recorded only for interactive runs; silent runs close the
            // dispatcher, which lets Show return.
            if (App.IsUiInteractive)
            {
                if (e.Restart == ApplyRestart.RestartRequired)
                {
                    App.RestartRequired = true;
                }

                Progress.Complete(); // let DisplayPages know
            }
            else
            {
                Pages.Close();
            }
        }

        #endregion Apply Handlers
    }
}
