/*
 * Holds one crosswind risk level for editing. The constructor converts the stored m/s speed into
 * the chosen unit and parses the day and night hex colours, and ToLevel converts both back for
 * saving. Each setter refreshes its brush or visibility and then calls the owner's change
 * callback, while _rendering marks programmatic updates so loading, unit switches and colour
 * mirroring report no edit. Until a separate night colour is enabled, every day-colour change is
 * copied to the night colour. Removal is handed to the owner's callback.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Models;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// Editable projection of one <see cref="CrosswindRiskLevel"/>. Storage stays in m/s;
/// <see cref="SpeedInUnit"/> exposes the value converted to the configured
/// <see cref="CrosswindSpeedUnit"/>. The colour is complemented by an
/// independent night-time variant used when <see cref="UseNightColor"/>
/// is set. The <see cref="_changed"/> callback fires on every user-driven
/// edit; while the <see cref="_rendering"/> flag is set it is suppressed.
/// </summary>
public sealed class CrosswindRiskLevelVM : ReactiveObject
{
    private readonly Action _changed;
    private readonly Action<CrosswindRiskLevelVM> _remove;
    private CrosswindSpeedUnit _unit;
    private bool _rendering;

    private double speedInUnit;
    private Windows.UI.Color levelColor;
    private Microsoft.UI.Xaml.Media.SolidColorBrush swatch;
    private bool useNightColor;
    private Windows.UI.Color nightColor;
    private Microsoft.UI.Xaml.Media.SolidColorBrush nightSwatch;
    private Microsoft.UI.Xaml.Visibility nightVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
    private Microsoft.UI.Xaml.Visibility removeVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
    private string unitLabel = string.Empty;
    private bool canRemove = true;

    public CrosswindRiskLevelVM(CrosswindRiskLevel level, CrosswindSpeedUnit unit, Action changed, Action<CrosswindRiskLevelVM> remove)
    {
        _unit = unit;
        _changed = changed;
        _remove = remove;

        _rendering = true;
        // LevelColor must be set before NightColor: with UseNightColor still false, it copies the
        // day colour into NightColor, and the next line then overwrites that with the stored night
        // value.
        LevelColor = ColorExtensions.GetColorFromHexString(level.ColorHex);
        NightColor = ColorExtensions.GetColorFromHexString(level.NightColorHex ?? level.ColorHex);
        UseNightColor = level.UseNightColor;
        SpeedInUnit = Round(CrosswindSpeedUnits.FromMetresPerSecond(level.SpeedMs, unit));
        _rendering = false;

        UnitLabel = CrosswindSpeedUnits.Label(unit);
    }

    public double SpeedInUnit
    {
        get => speedInUnit;
        set
        {
            // Bad input is coerced rather than rejected: NaN, either infinity, or -3 all become 0,
            // while 4.2 stays 4.2.
            var coerced = double.IsNaN(value) || double.IsInfinity(value) ? 0d : Math.Max(0d, value);
            if (!this.RaiseAndSetIfChangedValue(ref speedInUnit, coerced)) { return; }
            if (_rendering) { return; }
            _changed();
        }
    }

    public Windows.UI.Color LevelColor
    {
        get => levelColor;
        set
        {
            if (!this.RaiseAndSetIfChangedValue(ref levelColor, value)) { return; }
            Swatch = new Microsoft.UI.Xaml.Media.SolidColorBrush(value);
            if (!UseNightColor)
            {
                // The flag is saved and restored rather than cleared, so during construction it
                // stays true after the mirrored NightColor write.
                var renderingDay = _rendering;
                _rendering = true;
                NightColor = value;
                _rendering = renderingDay;
            }
            // One callback per user edit, even though NightColor may also have changed above.
            if (!_rendering) { _changed(); }
        }
    }

    public Microsoft.UI.Xaml.Media.SolidColorBrush Swatch
    {
        get => swatch;
        private set => this.RaiseAndSetIfChanged(ref swatch, value);
    }

    public bool UseNightColor
    {
        get => useNightColor;
        set
        {
            if (!this.RaiseAndSetIfChangedValue(ref useNightColor, value)) { return; }
            NightVisibility = value ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
            // A user toggle in either direction resets NightColor to the day colour and reports a
            // single change.
            if (_rendering) { return; }
            _rendering = true;
            NightColor = LevelColor;
            _rendering = false;
            _changed();
        }
    }

    public Windows.UI.Color NightColor
    {
        get => nightColor;
        set
        {
            if (!this.RaiseAndSetIfChangedValue(ref nightColor, value)) { return; }
            NightSwatch = new Microsoft.UI.Xaml.Media.SolidColorBrush(value);
            if (!_rendering) { _changed(); }
        }
    }

    public Microsoft.UI.Xaml.Media.SolidColorBrush NightSwatch
    {
        get => nightSwatch;
        private set => this.RaiseAndSetIfChanged(ref nightSwatch, value);
    }

    public Microsoft.UI.Xaml.Visibility NightVisibility
    {
        get => nightVisibility;
        private set => this.RaiseAndSetIfChanged(ref nightVisibility, value);
    }

    public Microsoft.UI.Xaml.Visibility RemoveVisibility
    {
        get => removeVisibility;
        // Set from within this assembly by the owning list, not by the view.
        internal set => this.RaiseAndSetIfChanged(ref removeVisibility, value);
    }

    public string UnitLabel
    {
        get => unitLabel;
        private set => this.RaiseAndSetIfChanged(ref unitLabel, value);
    }

    public bool CanRemove
    {
        get => canRemove;
        internal set => this.RaiseAndSetIfChanged(ref canRemove, value);
    }

    /// <summary>
    /// Snapshot the current edit values back into a storage
    /// <see cref="CrosswindRiskLevel"/> in m/s.
    /// </summary>
    public CrosswindRiskLevel ToLevel()
    {
        // Uses the unit in force at the time of the call, so ToLevel after SetUnit returns the
        // same m/s value apart from rounding.
        var metresPerSecond = CrosswindSpeedUnits.ToMetresPerSecond(SpeedInUnit, _unit);
        return new CrosswindRiskLevel(
            metresPerSecond,
            "#" + ColorExtensions.GetHexStringFromColor(LevelColor),
            "#" + ColorExtensions.GetHexStringFromColor(NightColor),
            UseNightColor);
    }

    /// <summary>
    /// Re-render the displayed speed in a new unit. The underlying storage
    /// stays in m/s.
    /// </summary>
    public void SetUnit(CrosswindSpeedUnit unit)
    {
        // Skipping an unchanged unit avoids a pointless conversion round trip that could drift the
        // value through rounding.
        if (unit == _unit) { return; }
        // Converted with the old unit before _unit is replaced; reversing these steps would read
        // the speed in the wrong unit.
        var metresPerSecond = CrosswindSpeedUnits.ToMetresPerSecond(SpeedInUnit, _unit);
        _unit = unit;
        _rendering = true;
        // A unit change is not a user edit, so the callback is suppressed.
        SpeedInUnit = Round(CrosswindSpeedUnits.FromMetresPerSecond(metresPerSecond, unit));
        _rendering = false;
        UnitLabel = CrosswindSpeedUnits.Label(unit);
    }

    public void RemoveLevel()
    {
        // This view model does nothing else on removal; the owner decides what removal means.
        _remove(this);
    }

    private static double Round(double value)
    {
        // Two decimals with midpoints away from zero: 0.125 becomes 0.13, and -0.125 becomes
        // -0.13.
        return Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }
}

/// <summary>
/// Set-and-raise helper that reports whether the value actually changed.
/// </summary>
internal static class ReactiveSetExtensions
{
    /// <summary>
    /// The boolean result lets setters skip brushes and callbacks when nothing changed. Colour
    /// structs with equal fields count as unchanged under the default comparer.
    /// </summary>
    public static bool RaiseAndSetIfChangedValue<T>(
        this ReactiveObject source,
        ref T backing,
        T value,
        [System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(backing, value))
        {
            return false;
        }
        // Changing is raised before the write and Changed after it, so observers see the old value
        // and then the new one.
        source.RaisePropertyChanging(propertyName);
        backing = value;
        source.RaisePropertyChanged(propertyName);
        return true;
    }
}
