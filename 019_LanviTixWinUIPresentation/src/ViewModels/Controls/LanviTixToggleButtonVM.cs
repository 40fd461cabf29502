/*
 * Holds the state behind one toggle button: its label, on/off flag, optional middle caption,
 * border choice and the command to run when tapped. Several properties are computed from others
 * (MiddleTextVisibility, GridStyle, RealTappedCommand, RealTappedCommandParameter). Their source
 * setters pass the computed property's name to RaiseAndSetIfChangedAlso so bindings to it can
 * refresh. When no TappedCommand is given, tapping falls back to a generated command that flips
 * IsOn.
 */
using System.Windows.Input;

using CommunityToolkit.Mvvm.Input;

using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core.StaticHelpers;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

public partial class LanviTixToggleButtonVM : ReactiveObject
{
    /// <summary>
    /// Both grid styles are fixed at construction. GridStyle picks one of them from HideBorder.
    /// </summary>
    private Microsoft.UI.Xaml.Style? layerChoiceGridDarkStyle;
    private Microsoft.UI.Xaml.Style? layerChoiceGridDarkStyleNoBorder;

    private string? _text;
    private bool _isOn;
    private string? _middleText;

    private Thickness _internalBorderThickness;
    private bool _hideBorder;

    private Microsoft.UI.Xaml.Style? _textBlockStyle;
    private Visibility _isOnVisibility;
    private ICommand? _tappedCommand;
    private object? _tappedCommandParameter;

    public LanviTixToggleButtonVM(Microsoft.UI.Xaml.Style? layerChoiceGridDarkStyle, Microsoft.UI.Xaml.Style? layerChoiceGridDarkStyleNoBorder)
    {
        this.layerChoiceGridDarkStyle = layerChoiceGridDarkStyle;
        this.layerChoiceGridDarkStyleNoBorder = layerChoiceGridDarkStyleNoBorder;

        IsOnVisibility = Visibility.Visible;
    }

    public string? Text
    {
        get => _text;
        set => this.RaiseAndSetIfChanged(ref _text, value);
    }

    public bool IsOn
    {
        get => _isOn;
        set => this.RaiseAndSetIfChanged(ref _isOn, value);
    }

    /// <summary>
    /// The toolkit source generator turns this method into TappedDefaultCommand, which
    /// RealTappedCommand falls back to.
    /// </summary>
    [RelayCommand]
    private void TappedDefault()
    {
        IsOn = !IsOn;
    }

    public string? MiddleText
    {
        get => _middleText;
        // MiddleTextVisibility is computed from this value, so its name is passed along to refresh
        // its bindings too.
        set => this.RaiseAndSetIfChangedAlso(ref _middleText, value, [nameof(MiddleTextVisibility)]);
    }

    /// <summary>
    /// A null or "" caption gives Collapsed, and "A" gives Visible. An empty caption therefore
    /// takes no space in the layout.
    /// </summary>
    public Visibility MiddleTextVisibility =>
        string.IsNullOrEmpty(MiddleText) ? Visibility.Collapsed : Visibility.Visible;

    public Thickness InternalBorderThickness
    {
        get => _internalBorderThickness;
        set => this.RaiseAndSetIfChanged(ref _internalBorderThickness, value);
    }

    public bool HideBorder
    {
        get => _hideBorder;
        set => this.RaiseAndSetIfChangedAlso(ref _hideBorder, value, [nameof(GridStyle)]);
    }

    /// <summary>
    /// HideBorder false gives the bordered style, and true gives the no-border style. Either can be
    /// null if null was passed in.
    /// </summary>
    public Microsoft.UI.Xaml.Style? GridStyle => (!HideBorder) ? layerChoiceGridDarkStyle : layerChoiceGridDarkStyleNoBorder;

    public Microsoft.UI.Xaml.Style? TextBlockStyle
    {
        get => _textBlockStyle;
        set => this.RaiseAndSetIfChanged(ref _textBlockStyle, value);
    }

    public Visibility IsOnVisibility { get => _isOnVisibility; set => this.RaiseAndSetIfChanged(ref _isOnVisibility, value); }

    public ICommand? TappedCommand
    {
        get => _tappedCommand;
        set => this.RaiseAndSetIfChangedAlso(ref _tappedCommand, value, [nameof(RealTappedCommand)]);
    }

    public object? TappedCommandParameter
    {
        get => _tappedCommandParameter;
        set => this.RaiseAndSetIfChangedAlso(ref _tappedCommandParameter, value, [nameof(RealTappedCommandParameter)]);
    }

    public ICommand? RealTappedCommand
    {
        // If TappedCommand is null, tapping uses TappedDefaultCommand and flips IsOn. If a command
        // is set, it replaces the flip entirely, so IsOn changes only if that command changes it.
        get => TappedCommand ?? TappedDefaultCommand;
        set
        { } // need this so x:Binding doesn't get upset
    }

    public object? RealTappedCommandParameter
    {
        // The "?? null" returns TappedCommandParameter unchanged, so the default command receives
        // null when no parameter is set.
        get => TappedCommandParameter ?? null;
        set
        { } // need this so x:Binding doesn't get upset
    }
}
