using System;
using System.Windows;
using System.Windows.Media;
using Bootstrapper.Models;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.ViewModels
{
    internal class ProgressPageViewModel : BaseViewModel
    {
        private double progressValue = 0;
        private Geometry? progressArc;

        private readonly int radius = 60;
        private readonly int thickness = 10;
        private readonly double startAngle = -90;
        private double adjustedRadius = 0;
        private string percentText = "0%";
        private string message = string.Empty;
        private Point startPoint = new Point(0, 0);

        public ProgressPageViewModel()
        {
            adjustedRadius = radius - (thickness / 2);
            startPoint = new Point(Radius + adjustedRadius * Math.Cos(startAngle * Math.PI / 180),
                                   Radius + adjustedRadius * Math.Sin(startAngle * Math.PI / 180));
        }
        public double ProgressValue
        {
            get
            {
                return progressValue;
            }

            set
            {
                if (progressValue != value)
                {
                    progressValue = value;

                    if (progressValue >= 100)
                    {
                        DisplayCompleteProgressArc();
                    }
                    else
                    {
                        UpdateProgressArc();
                    }
                }
            }
        }

        public string ProgressHeader
        {
            get
            {
                return Resources.Resources.IDS_PROGRESS_HEADER;
            }
        }

        public string ProgressRebootHint
        {
            get
            {
                if (App.Target == InstallTarget.Modify)
                {
                    return string.Format(Resources.Resources.IDS_PROGRESS_REBOOTHINT, Resources.Resources.IDS_COMMON_MODIFICATION);
                }
                else if (App.Target == InstallTarget.Repair)
                {
                    return string.Format(Resources.Resources.IDS_PROGRESS_REBOOTHINT, Resources.Resources.IDS_COMMON_REPAIR);
                }
                else if (App.Target == InstallTarget.Uninstall)
                {
                    return string.Format(Resources.Resources.IDS_PROGRESS_REBOOTHINT, Resources.Resources.IDS_COMMON_UNINSTALLATION);
                }
                else
                {
                    return string.Format(Resources.Resources.IDS_PROGRESS_REBOOTHINT, Resources.Resources.IDS_COMMON_INSTALLATION);
                }
            }
        }
        public int Radius
        {
            get
            {
                return radius;
            }
        }

        public int CircularSize
        {
            get
            {
                return (radius * 2);
            }
        }

        public int StrokeThickness
        {
            get
            {
                return thickness;
            }
        }

        public Geometry? ProgressArc
        {
            get
            {
                return progressArc;
            }
            set
            {
                if (progressArc != value)
                {
                    progressArc = value;
                    OnPropertyChanged("ProgressArc");
                }
            }
        }

        public string PercentText
        {
            get
            {
                return percentText;
            }
            set
            {
                if (percentText != value)
                {
                    percentText = value;
                    OnPropertyChanged("PercentText");
                }
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
        }

        private void DisplayCompleteProgressArc()
        {
            var secondPoint = new Point(Radius + adjustedRadius * Math.Cos((startAngle + 180) * Math.PI / 180),
                                        Radius + adjustedRadius * Math.Sin((startAngle + 180) * Math.PI / 180));

            var thirdPoint = new Point(Radius + adjustedRadius * Math.Cos((startAngle + 359.9) * Math.PI / 180),
                                        Radius + adjustedRadius * Math.Sin((startAngle + 359.9) * Math.PI / 180));

            var firstHalfArc = new ArcSegment
            {
                Point = secondPoint,
                Size = new Size(adjustedRadius, adjustedRadius),
                IsLargeArc = false,
                SweepDirection = SweepDirection.Clockwise
            };

            var secondHalfArc = new ArcSegment
            {
                Point = thirdPoint,
                Size = new Size(adjustedRadius, adjustedRadius),
                IsLargeArc = false,
                SweepDirection = SweepDirection.Clockwise
            };

            var pathFigure = new PathFigure { StartPoint = startPoint };

            pathFigure.Segments.Add(firstHalfArc);
            pathFigure.Segments.Add(secondHalfArc);

            PathGeometry pathGeometry = new();
            pathGeometry.Figures.Add(pathFigure);

            ProgressArc = pathGeometry;
            PercentText = "100%";
        }

        private void UpdateProgressArc()
        {
            double sweepAngle = (Math.Max(0, Math.Min(100, progressValue)) / 100.0) * 360;
            double endAngle = startAngle + sweepAngle;

            var endPoint = new Point(Radius + adjustedRadius * Math.Cos(endAngle * Math.PI / 180),
                                     Radius + adjustedRadius * Math.Sin(endAngle * Math.PI / 180));

            var arcSegment = new ArcSegment
            {
                Point = endPoint,
                Size = new Size(adjustedRadius, adjustedRadius),
                IsLargeArc = sweepAngle > 180,
                SweepDirection = SweepDirection.Clockwise
            };

            var pathFigure = new PathFigure { StartPoint = startPoint };

            pathFigure.Segments.Add(arcSegment);

            PathGeometry pathGeometry = new();
            pathGeometry.Figures.Add(pathFigure);

            ProgressArc = pathGeometry;
            PercentText = $"{progressValue:0}%";
        }

        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }

        public void Plan()
        {
            App.ApplyParameters();

            if (App.Target == InstallTarget.Modify)
            {
                App.Engine.Plan(LaunchAction.Modify);
            }
            else if (App.Target == InstallTarget.Repair)
            {
                App.Engine.Plan(LaunchAction.Repair);
            }
            else if (App.Target == InstallTarget.Uninstall)
            {
                App.Engine.Plan(LaunchAction.Uninstall);
            }
            else
            {
                App.Engine.Plan(LaunchAction.Install);
            }
        }

        public void UpdateProgress(object? sender, EventArgs e)
        {
            // Application Dispatcher is main, send messages to this thread.
            App.MainDispatcher.Invoke(() =>
            {
                message = Progress.Message;
                OnPropertyChanged("Message");

                double percent = (100 * (Progress.CacheStagePercent + Progress.ApplyStagePercent)) / 200;

                if (Math.Abs(percent - progressValue) >= 1)
                {
                    ProgressValue = percent;
                }

            });
        }

        public event EventHandler? Next;
        public void Complete(object? sender, EventArgs e)
        {
            // Application Dispatcher is main, send messages to this thread.
            App.MainDispatcher.Invoke(() =>
            {
                Next?.Invoke(sender, e);
            });
        }
    }
}
