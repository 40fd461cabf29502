/*
 * Presents one plugin status area as a display row. It wraps a PluginStatusPayload and derives the
 * label, status text, level text and three indicator visibilities from it. Update swaps the
 * payload and re-raises only the status-dependent properties.
 */
using LanviTix.Extensibility;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public sealed class PluginAreaStatusRowVM : ReactiveObject
{
    private PluginStatusPayload _status;

    public PluginAreaStatusRowVM(PluginStatusPayload status)
    {
        _status = status;
    }

    public string Area => _status.Area;
    /// <summary>
    /// Per-area automation id, for example "Settings.PluginDetail.Status.Sync" for area "Sync".
    /// </summary>
    public string AutomationId => "Settings.PluginDetail.Status." + Area;
    public string AreaText => PluginStatusFormatter.AreaLabel(_status.Area) + ":";
    /// <summary>
    /// Combines the status text with the age of the payload timestamp, in the form "&lt;status&gt;
    /// (&lt;age&gt;)".
    /// </summary>
    public string Text => PluginStatusFormatter.AreaStatusText(_status) + " (" + PluginDetailPageVM.FormatAge(_status.TimestampUtc) + ")";
    public string LevelText => PluginStatusFormatter.LevelText(_status.Level);
    public Microsoft.UI.Xaml.Visibility GreenVisibility => VisibleAt(PluginStatusLevel.Green);
    public Microsoft.UI.Xaml.Visibility YellowVisibility => VisibleAt(PluginStatusLevel.Yellow);
    public Microsoft.UI.Xaml.Visibility RedVisibility => VisibleAt(PluginStatusLevel.Red);

    public void Update(PluginStatusPayload status)
    {
        _status = status;
        // Area, AreaText and AutomationId are not re-raised, so bindings to them keep the values
        // of the first payload's area.
        this.RaisePropertyChanged(nameof(Text));
        this.RaisePropertyChanged(nameof(LevelText));
        this.RaisePropertyChanged(nameof(GreenVisibility));
        this.RaisePropertyChanged(nameof(YellowVisibility));
        this.RaisePropertyChanged(nameof(RedVisibility));
    }

    private Microsoft.UI.Xaml.Visibility VisibleAt(PluginStatusLevel level)
    {
        // Shows an indicator only for the level that matches; a level other than Green, Yellow or
        // Red collapses all three indicators.
        return _status.Level == level ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }
}
