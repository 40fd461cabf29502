/*
 * Represents one hour of a day arc graph. It copies the arc geometry from a
 * DayArcTemperatureGradient, computes where this hour sits on the arc, and builds that hour's arc
 * segment on a background task. The result is published as CompositionPath through property change
 * notification. Dispose cancels the token that DrawSegment checks between steps, then frees the
 * Win2D device and path builder, which live in a CompositeDisposable also handed to the caller's
 * arcDrawDisposables. The IGraphValue members forward to the wrapped HourVm.
 */
using System.Diagnostics;
using System.Numerics;
using System.Reactive.Disposables;
using System.Runtime;

using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.UI.Composition;
using Microsoft.VisualStudio.Threading;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.StaticHelpers;

using ReactiveUI;

using Windows.UI;

namespace LanviTix.Controls.Forecast.ViewModels;

public class ArcGraphValueViewModel : ReactiveObject, IGraphValue, IDisposable
{
    protected CompositeDisposable _disposables;
    protected readonly CancellationTokenSource _cancellationTokenSource;

    /// <summary>
    /// Static, so every instance schedules its drawing through the same JoinableTaskContext.
    /// </summary>
    static readonly JoinableTaskFactory _joinableTaskFactory = new JoinableTaskFactory(new JoinableTaskContext());
    private readonly JoinableTask _renderingJoinableTask;
    private readonly HourVm _hourVm;

    public ArcGraphValueViewModel(HourVm hourVm,
                                  DayArcTemperatureGradient dayArcControl,
                                  CompositeDisposable arcDrawDisposables,
                                  MeasurementSystemType measurementSystemType)
    {
        this.MeasurementSystemType = measurementSystemType;
        _disposables = new CompositeDisposable();
        _cancellationTokenSource = new CancellationTokenSource();
        _hourVm = hourVm;
        CenterPointX = dayArcControl.CenterPointX;
        CenterPointY = dayArcControl.CenterPointY;
        Radius = dayArcControl.Radius;
        // Each hour covers one twenty-fourth of the arc; for example, a 240 degree arc gives 10
        // degrees per hour.
        SweepAngle = dayArcControl.ArcDegrees / 24;
        ArcStartAngle = dayArcControl.ArcStartAngle;
        ArcDegrees = dayArcControl.ArcDegrees;
        UtcHourOffset = dayArcControl.UtcHourOffset;
        ArcStrokeWidth = dayArcControl.ArcStrokeWidth;
        // Must run after ArcStartAngle, ArcDegrees and UtcHourOffset are set, because it reads
        // them. It must also run before the draw task starts, because DrawSegment reads
        // EntryPlacmentAngle.
        SetEntryPlacementAngle();

        // Drawing begins from the constructor on a thread pool thread. Passing the token to
        // Task.Run skips the work if cancellation comes first, and DrawSegment checks IsCancelled
        // itself as well.
        _renderingJoinableTask = _joinableTaskFactory.RunAsync(() => Task.Run(DrawSegment, _cancellationTokenSource.Token));
        // Disposing the caller's collection releases this segment's device and path builder, but
        // it does not cancel the token.
        arcDrawDisposables.Add(_disposables);
    }

    public void Dispose()
    {
        // Cancels before disposing, so a DrawSegment still running sees IsCancelled and returns,
        // or swallows errors from the disposed resources instead of rethrowing them.
        _cancellationTokenSource.Cancel(true);
        _disposables.Dispose();
    }

    public bool IsCancelled => _cancellationTokenSource.IsCancellationRequested;

    /// <summary>
    /// Callers can join this task to learn when CompositionPath has been set or the drawing has
    /// stopped.
    /// </summary>
    public JoinableTask RenderingJoinableAsync => _renderingJoinableTask;


    private void DrawSegment()
    {
        try
        {
            if (IsCancelled) return;

            // Create a device for creating the path builder, which is how paths are built, and the geometry that we will use on the canvas.
            CanvasDevice device = new CanvasDevice();
            var pathBuilder = new CanvasPathBuilder(device);

            // Registered at once, so Dispose releases both even when a later cancellation check
            // returns early.
            _disposables.Add(pathBuilder);
            _disposables.Add(device);

            // Join the segments of the figure with rounded line joins.
            pathBuilder.SetSegmentOptions(CanvasFigureSegmentOptions.ForceRoundLineJoin);

            // get the projection of the hour point on the circle
            var entryPointXy = Forecast.ForecastHelpers.CalculateXY(Radius, EntryPlacmentAngle, CenterPointX, CenterPointY);

            pathBuilder.BeginFigure(entryPointXy);

            // Angles are kept in degrees and converted to radians for AddArc; the arc starts at
            // the entry angle and spans SweepAngle.
            if (IsCancelled) return;
            // Start creating the arc
            pathBuilder.AddArc(new Vector2((float)CenterPointX, (float)CenterPointY), (float)Radius, (float)Radius, (float)(EntryPlacmentAngle * (Math.PI / 180)), (float)(SweepAngle * (Math.PI / 180)));

            // Left open, so only the arc is stroked and no chord closes it.
            pathBuilder.EndFigure(CanvasFigureLoop.Open);
            if (IsCancelled) return;
            // Convert the path into a geometry that can be drawn.
            var path = CanvasGeometry.CreatePath(pathBuilder);

            if (IsCancelled) return;
            // Raises PropertyChanged on the background thread that ran DrawSegment.
            this.CompositionPath = new CompositionPath(path);
        }
        catch (Exception)
        {
            // After cancellation or disposal, exceptions are swallowed. Otherwise the code breaks
            // into an attached debugger and rethrows, which faults the rendering task.
            if (!IsCancelled && !_disposables.IsDisposed)
            {
                if (Debugger.IsAttached) Debugger.Break();
                throw;
            }
        }
    }

    private void SetEntryPlacementAngle()
    {
        var startAngle = ArcStartAngle;
        var sweepAngle = ArcDegrees / 24;

        // A Time of MinValue counts as unset; the segment then sits at the arc start, and IsNow
        // and IsStrokeRounded keep their defaults.
        if (_hourVm.Time > DateTimeOffset.MinValue)
        {
            var hour = _hourVm.Time.Hour;
            // The first and last hours of the day get rounded stroke ends.
            IsStrokeRounded = (hour == 0 || hour == 23);
            // Adding 24 and taking the modulo twice keeps the result within 0 to 23 when the
            // offset is negative; for example, UTC hour 2 with offset -5 gives -3, then 21. The
            // comparison uses the hour of Time in its own offset.
            IsNow = _hourVm.Time.Hour == (((DateTimeOffset.UtcNow.Hour + this.UtcHourOffset) % 24) + 24) % 24;
            // For example, a start of 150 with a 240 degree arc puts hour 6 at 150 + 6 × 10 = 210
            // degrees.
            EntryPlacmentAngle = startAngle + (double)(hour * sweepAngle);
        }
        else
        {
            EntryPlacmentAngle = startAngle;
        }
        // TemperatureColorString is computed on each read, so bindings are told to read it again.
        this.RaisePropertyChanged(nameof(TemperatureColorString));
        this.RaisePropertyChanged(nameof(IsStrokeRounded));
    }

    #region Public Properties
    private double entryPlacmentAngle;
    public double EntryPlacmentAngle
    {
        get => entryPlacmentAngle; set => this.RaiseAndSetIfChanged(ref entryPlacmentAngle, value);
    }

    private bool isNow;
    public bool IsNow
    {
        get => isNow;
        set => this.RaiseAndSetIfChanged(ref isNow, value);
    }

    private bool isHigh;
    public bool IsHigh
    {
        get => isHigh; set => this.RaiseAndSetIfChanged(ref isHigh, value);
    }

    private bool isLow;
    public bool IsLow
    {
        get => isLow; set => this.RaiseAndSetIfChanged(ref isLow, value);
    }

    private CompositionPath compositionPath;
    public CompositionPath CompositionPath
    {
        get => compositionPath; set => this.RaiseAndSetIfChanged(ref compositionPath, value);
    }

    private double centerPointX;
    public double CenterPointX
    {
        get => centerPointX; set => this.RaiseAndSetIfChanged(ref centerPointX, value);
    }

    private double centerPointY;
    public double CenterPointY
    {
        get => centerPointY; set => this.RaiseAndSetIfChanged(ref centerPointY, value);
    }

    private double radius;
    public double Radius
    {
        get => radius; set => this.RaiseAndSetIfChanged(ref radius, value);
    }

    private double sweepAngle;
    public double SweepAngle
    {
        get => sweepAngle; set => this.RaiseAndSetIfChanged(ref sweepAngle, value);
    }

    private double arcStartAngle;
    public double ArcStartAngle
    {
        get => arcStartAngle; set => this.RaiseAndSetIfChanged(ref arcStartAngle, value);
    }

    private double arcDegrees;
    public double ArcDegrees
    {
        get => arcDegrees; set => this.RaiseAndSetIfChanged(ref arcDegrees, value);
    }

    private int utcHourOffset;
    public int UtcHourOffset
    {
        get => utcHourOffset; set => this.RaiseAndSetIfChanged(ref utcHourOffset, value);
    }

    /// <summary>
    /// The constructor overwrites this default with the control's stroke width.
    /// </summary>
    private double arcStrokeWidth = 12.5;
    public double ArcStrokeWidth
    {
        get => arcStrokeWidth;
        set => this.RaiseAndSetIfChanged(ref arcStrokeWidth, value);
    }
    #endregion Public Properties



    public MeasurementSystemType MeasurementSystemType { get; }
    private bool isStrokeRounded;

    public bool IsStrokeRounded { get => isStrokeRounded; protected set => this.RaiseAndSetIfChanged(ref isStrokeRounded, value); }


    public string TemperatureColorString
    {
        get
        {
            try
            {
                // A missing HourVm maps as a temperature of 0.
                return ValueColorMapper.GetColorString(_hourVm?.Temperature ?? 0d, WinUI.Core.Models.ColorMaps.MapSource.MapType.Temperature, this.MeasurementSystemType);
            }
            catch (Exception)
            {
                // Any mapping failure falls back to this fixed color.
                return "#FFAD99E6";
            }
        }
    }

    /// <summary>
    /// These members read from and write through to the wrapped HourVm via its IGraphValue
    /// implementation, and raise no change notification here.
    /// </summary>
    public double PrecipitationProbability { get => ((IGraphValue)_hourVm).PrecipitationProbability; set => ((IGraphValue)_hourVm).PrecipitationProbability = value; }
    public double Temperature { get => ((IGraphValue)_hourVm).Temperature; set => ((IGraphValue)_hourVm).Temperature = value; }
    public DateTimeOffset Time { get => ((IGraphValue)_hourVm).Time; set => ((IGraphValue)_hourVm).Time = value; }
    public double SkyCover { get => ((IGraphValue)_hourVm).SkyCover; set => ((IGraphValue)_hourVm).SkyCover = value; }
}
