/*
 * Paints the next 24 hours as a temperature-colored ring with SkiaSharp. While the view is active,
 * each non-null Todays24 list from the view model goes to Rebuild. Rebuild moves to the UI thread,
 * lays the hours out into slots and maps each slot to a fill color and an ink color. It then
 * updates the center temperature and moon phase, begins the drawn signal and invalidates the
 * canvas. The paint handler scales to device pixels, draws the gradient arc and its marks, and
 * then completes the drawn signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using DynamicData.Binding;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using ReactiveUI;
using ReactiveUI.Binding;
using LanviTix.Controls.Forecast.ViewModels;
using LanviTix.Languages;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.StaticHelpers;
using SkiaSharp;
using SkiaSharp.Views.Windows;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// The next 24 hours drawn as a temperature-colored arc, with the current hour and the
/// high and low marked on it, the current temperature at the center and the moon phase
/// at the bottom.
/// </summary>
public sealed partial class DayArcTemperatureGradient : UserControl, IActivatableView
{
    public ForecastViewModel? ViewModel
    {
        get => (ForecastViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Degrees of the ring actually occupied by hours, centered at the top (between 1 and
    /// 359). 270 is a ring open at the base; 310 (the default) leaves 50 degrees open.
    /// </summary>
    public double ArcDegrees
    {
        get => (double)GetValue(ArcDegreesProperty);
        set
        {
            // The range check lives only in this CLR setter; a value written directly through
            // ArcDegreesProperty with SetValue is not checked.
            if (value is < 1 or > 359)
            {
                throw new ArgumentOutOfRangeException(nameof(ArcDegrees),
                    "Value must be between 1 and 359 degrees");
            }
            SetValue(ArcDegreesProperty, value);
        }
    }

    /// <summary>
    /// Percentage of the smaller side used as the ring's diameter, so the radius is min(width,
    /// height) * percentage / 200: 300 * 70.5 / 200 = 105.75 in a 400 by 300 control.
    /// </summary>
    public double ArcDiameterPercentage
    {
        get => (double)GetValue(ArcDiameterPercentProperty);
        set => SetValue(ArcDiameterPercentProperty, value);
    }

    /// <summary>
    /// Also sizes the marks: the mark radius is half the stroke and the letter size is 0.75 of it,
    /// giving 6.25 and 9.375 at the default 12.5.
    /// </summary>
    public double ArcStrokeWidth
    {
        get => (double)GetValue(ArcStrokeWidthProperty);
        set => SetValue(ArcStrokeWidthProperty, value);
    }

    /// <summary>
    /// The gap is split evenly around the bottom, so the arc starts at 90 + (360 - degrees) / 2:
    /// 115 degrees for the default 310 and 135 degrees for a 270 degree (three quarter) arc.
    /// </summary>
    public double ArcStartAngle => 90d + (360d - ArcDegrees) / 2;

    /// <summary>
    /// The ring's center and radius in layout units, as DrawRing places them, and the forecast's
    /// whole-hour UTC offset.
    /// </summary>
    public double CenterPointX => Math.Min(ActualWidth, ActualHeight) / 2;
    /// <summary>
    /// The ring sits in the top-left square whose side is min(width, height), so the Y center
    /// equals the X center: 150 for both in a 400 by 300 control.
    /// </summary>
    public double CenterPointY => CenterPointX;
    public double Radius => Math.Min(ActualWidth, ActualHeight) * ArcDiameterPercentage / 200;
    /// <summary>
    /// TimeSpan.Hours drops the minutes, so an offset of -3:30 gives -3.
    /// </summary>
    public int UtcHourOffset => ViewModel?.UtcOffset.Hours ?? 0;

    /// <summary>
    /// Set by Rebuild from the view model's label, or empty when that label is null.
    /// </summary>
    public string NowTemperature
    {
        get => (string)GetValue(NowTemperatureProperty);
        set => SetValue(NowTemperatureProperty, value);
    }

    /// <summary>
    /// Keeps its last value (0.3 at first) when the view model has no first day.
    /// </summary>
    public float MoonPhase
    {
        get => (float)GetValue(MoonPhaseProperty);
        set => SetValue(MoonPhaseProperty, value);
    }

    /// <summary>
    /// Reported through the drawn signal after a rebuild, so a containing page can shimmer
    /// until the ring has been painted.
    /// </summary>
    public bool IsDrawn
    {
        get => (bool)GetValue(IsDrawnProperty);
        private set => SetValue(IsDrawnProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(ForecastViewModel),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(null));

    public static readonly DependencyProperty ArcDegreesProperty =
        DependencyProperty.Register(nameof(ArcDegrees), typeof(double),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(310d));

    public static readonly DependencyProperty ArcDiameterPercentProperty =
        DependencyProperty.Register(nameof(ArcDiameterPercentage), typeof(double),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(70.5d));

    public static readonly DependencyProperty ArcStrokeWidthProperty =
        DependencyProperty.Register(nameof(ArcStrokeWidth), typeof(double),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(12.5d));

    public static readonly DependencyProperty NowTemperatureProperty =
        DependencyProperty.Register(nameof(NowTemperature), typeof(string),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty MoonPhaseProperty =
        DependencyProperty.Register(nameof(MoonPhase), typeof(float),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(0.3f));

    /// <summary>
    /// Starts true, so the control reports drawn until the drawn signal's callback writes
    /// otherwise.
    /// </summary>
    public static readonly DependencyProperty IsDrawnProperty =
        DependencyProperty.Register(nameof(IsDrawn), typeof(bool),
            typeof(DayArcTemperatureGradient),
            new PropertyMetadata(true));

    /// <summary>
    /// Rebuild calls Begin, and both the paint handler and Unloaded call Done.
    /// </summary>
    private readonly SectionDrawnSignal _drawnSignal;
    /// <summary>
    /// Parallel to _colors and _inks: entry i of each belongs to slot i. While they are empty, the
    /// paint handler draws nothing.
    /// </summary>
    private IReadOnlyList<DayArcRingLayout.Slot> _slots = Array.Empty<DayArcRingLayout.Slot>();
    private SKColor[] _colors = Array.Empty<SKColor>();
    private SKColor[] _inks = Array.Empty<SKColor>();

    public DayArcTemperatureGradient()
    {
        InitializeComponent();
        _drawnSignal = new SectionDrawnSignal(
            DispatcherQueue,
            isDrawn => IsDrawn = isDrawn,
            TimeSpan.FromSeconds(5));
        // Repaints from the last slots when the control is loaded again, without waiting for new
        // data.
        Loaded += (_, _) => RingCanvas.Invalidate();
        // Closes a signal begun by Rebuild even if the canvas never paints after it.
        Unloaded += (_, __) => _drawnSignal.Done();
        this.WhenActivated(register =>
        {
            var disposables = new CompositeDisposable();
            // Registering the set ties the subscription's lifetime to this activation; each
            // activation gets a fresh set.
            register(disposables);
            HandleActivation(disposables);
        });
    }

    private void HandleActivation(CompositeDisposable disposables)
    {
        // Fires when either ViewModel or Todays24 is reassigned, but not when items inside the
        // same list change. WhereNotNull drops the null values, including those emitted while
        // ViewModel is null.
        this.WhenAnyValue(t => t.ViewModel.Todays24)
            .WhereNotNull()
            .Subscribe(hours => Rebuild(hours))
            .DisposeWith(disposables);
    }

    /// <summary>
    /// Recompute the ring's slots and colors from the active measurement system, then redraw.
    /// </summary>
    private void Rebuild(List<HourVm> hours)
    {
        // The emission may arrive off the UI thread, so the same list is queued back onto the
        // dispatcher and this call ends.
        if (!DispatcherQueue.HasThreadAccess)
        {
            DispatcherQueue.TryEnqueue(() => Rebuild(hours));
            return;
        }
        var view = ViewModel;
        // ViewModel can be cleared between the emission and the queued call.
        if (view is null)
        {
            return;
        }
        var type = view.TectonicSettings.MeasurementSystem;
        var now = DayArcRingLayout.NowHour(DateTimeOffset.UtcNow, view.UtcOffset);
        // Sun-info entries are excluded, so only hourly readings become slots.
        var slots = DayArcRingLayout.Build(hours.Where(h => !h.IsSunInfo), now);
        var colors = new SKColor[slots.Count];
        var inks = new SKColor[slots.Count];
        for (int i = 0; i < slots.Count; i++)
        {
            // A NaN temperature is colored as 75, but the slot itself keeps NaN.
            var temperature = double.IsNaN(slots[i].Temperature) ? 75 : slots[i].Temperature;
            var color = ValueColorMapper.GetColor(temperature, type);
            colors[i] = new SKColor(color.R, color.G, color.B, color.A);
            // The ink is what DrawMarks uses for the H or L ring and letter on this slot.
            var ink = color.BestTextColor();
            inks[i] = new SKColor(ink.R, ink.G, ink.B, ink.A);
        }
        // The fields are assigned only after both arrays are filled, so each holds exactly
        // slots.Count entries.
        _slots = slots;
        _colors = colors;
        _inks = inks;
        NowTemperature = view.NowTemperatureLabel ?? string.Empty;
        // Skipped when Days is null or empty or its first entry is null.
        if (view.Days?.FirstOrDefault() is { } star)
        {
            MoonPhase = (float)star.MoonPhase;
        }
        _drawnSignal.Begin();
        RingCanvas.Invalidate();
    }

    #region Painting

    private void RingCanvas_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
    {
        var canvas = e.Surface.Canvas;
        // Clearing first leaves a transparent surface, not a stale ring, when the size is zero or
        // there are no slots.
        canvas.Clear(SKColors.Transparent);
        var ww = (float)RingCanvas.ActualWidth;
        var hh = (float)RingCanvas.ActualHeight;
        if (ww > 0 && hh > 0 && _slots.Count > 0)
        {
            // After this scale, drawing uses layout units: a 300-unit-wide canvas on a 600-pixel
            // surface is scaled by 2.
            canvas.Scale(e.Info.Width / ww, e.Info.Height / hh);
            DrawRing(canvas, Math.Min(ww, hh));
        }
        // Done runs after any paint while the signal waits, even when nothing was drawn.
        if (_drawnSignal.IsWaiting)
        {
            _drawnSignal.Done();
        }
    }

    private void DrawRing(SKCanvas canvas, float size)
    {
        var center = size / 2;
        var radius = (float)(size * (ArcDiameterPercentage / 200));
        var stroke = (float)ArcStrokeWidth;
        var start = (float)ArcStartAngle;
        var sweep = (float)ArcDegrees;
        // Each hour gets an equal share: 310 / 24 is about 12.92 degrees.
        var slotDegrees = sweep / 24;
        var positions = new float[_slots.Count];
        for (int i = 0; i < _slots.Count; i++)
        {
            // Each stop sits at the center of its hour as a fraction of 24: hour 0 gives 0.0208
            // and hour 23 gives 0.979. Slot.Hour serves as the slot's index along the arc, and
            // Skia expects the positions to increase.
            positions[i] = (_slots[i].Hour + 0.5f) / 24;
        }
        // The gradient spans 180 ± sweep/2 in shader space, and the rotation maps it onto the arc.
        // With the defaults it spans 25 to 335, the rotation is 450 (that is, 90), and so 25 lands
        // on 115 and 335 on 425 (that is, 65), matching the arc's ends.
        using var shader = SKShader.CreateSweepGradient(
            new SKPoint(center, center),
            _colors,
            positions,
            SKShaderTileMode.Clamp,
            180 - sweep / 2,
            180 + sweep / 2,
            SKMatrix.CreateRotationDegrees(start + sweep / 2 + 180, center, center));
        // The round caps reach stroke/2 past each end; Clamp paints them with the first and last
        // colors.
        using var paint = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            StrokeWidth = stroke,
            StrokeCap = SKStrokeCap.Round,
            IsAntialias = true,
            Shader = shader
        };
        var oval = new SKRect(center - radius, center - radius,
            center + radius, center + radius);
        // Skia angles run clockwise from the +x axis, and 90 points down. The arc therefore runs
        // from lower left, over the top, to lower right, leaving its gap centered at the bottom.
        canvas.DrawArc(oval, start, sweep, false, paint);
        DrawMarks(canvas, center, radius, stroke, start, slotDegrees);
    }

    private void DrawMarks(SKCanvas canvas, float center, float radius, float stroke,
        float start, float slotDegrees)
    {
        var markRadius = stroke / 2;
        using var font = new SKFont(SKTypeface.Default, 0.75f * stroke, 1, 0);
        var fontMetrics = font.Metrics;
        using var fill = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
        using var outline = new SKPaint { Style = SKPaintStyle.Stroke, IsAntialias = true };
        for (int i = 0; i < _slots.Count; i++)
        {
            var slot = _slots[i];
            // Only the now, high and low slots get a mark.
            if (!(slot.IsNow || slot.IsHigh || slot.IsLow))
            {
                continue;
            }
            // Uses the same slot-center angle as the gradient stop. With the defaults, hour 0 is
            // at 115 + 0.5 * 12.92, about 121.5 degrees.
            var position = ForecastHelpers.CalculateXY(radius, start + (slot.Hour + 0.5) * slotDegrees,
                center, center);
            if (slot.IsNow)
            {
                // White dot with a black outline.
                fill.Color = SKColors.White;
                outline.Color = SKColors.Black;
                // The outline paint is shared. Each branch sets its own color and width before
                // drawing, so the order of these assignments matters.
                outline.StrokeWidth = 1;
                canvas.DrawCircle(position.X, position.Y, markRadius, fill);
                canvas.DrawCircle(position.X, position.Y, markRadius, outline);
            }
            // This is not an else: a slot that is both now and high or low gets its letter drawn
            // over the white dot.
            if (slot.IsHigh || slot.IsLow)
            {
                // The ring and the H / L take the slot's best text color, or black over
                // the white "Now" dot.
                var ink = slot.IsNow ? SKColors.Black : _inks[i];
                outline.Color = ink;
                // At the default stroke of 12.5, this is 1.25.
                outline.StrokeWidth = stroke / 10;
                fill.Color = ink;
                canvas.DrawCircle(position.X, position.Y, markRadius, outline);
                // Ascent is negative, so subtracting half of ascent plus descent centers the glyph
                // box on the mark. Ascent -9 and descent 2 put the baseline 3.5 below the center.
                var textY = position.Y - (fontMetrics.Ascent + fontMetrics.Descent) / 2;
                // When a slot is both high and low, it shows "H".
                canvas.DrawText(slot.IsHigh ? "H" : "L", position.X, textY,
                    SKTextAlign.Center, font, fill);
            }
        }
    }

    #endregion
}
