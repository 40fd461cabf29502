/*
 * Represents one map-type tile: image, title and color strings for display, with selection state
 * kept outside the tile. IsSelected reads and writes a boolean property of the owning page by
 * reflection, so the page's setter rules and TectonicSettings.MapTileType decide what it reports.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using ReactiveUI;
using System;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;

public class MapTypeSelectionInfo : ReactiveObject
{
    ImageSource _ImageSource;
    public ImageSource ImageSource { get => _ImageSource; set => this.RaiseAndSetIfChanged(ref _ImageSource, value); }

    string _Title;
    public string Title { get => _Title; set => this.RaiseAndSetIfChanged(ref _Title, value); }

    /// <summary>
    /// The page overrides the background on every tile and the border only on ProDark and Night
    /// Time.
    /// </summary>
    string _BackgroundString = "#50FFFFFF";
    public string BackgroundString { get => _BackgroundString; set => this.RaiseAndSetIfChanged(ref _BackgroundString, value); }

    string _BorderBrushString = "#FF000000";
    public string BorderBrushString { get => _BorderBrushString; set => this.RaiseAndSetIfChanged(ref _BorderBrushString, value); }
    
    public MapTypeDefaultV2PageVM MapTypeDefaultV2PageVM { get; private set; }

    private MethodInfo setPropertyInfo;
    private MethodInfo getPropertyInfo;
    private readonly bool isLockeable;

    public string Key { get; }

    /// <summary>
    /// Key strips every "Is" and "Selected" from the property name, not only the prefix, so
    /// "IsIFRHSelected" becomes "IFRH".
    /// </summary>
    public MapTypeSelectionInfo(bool isLockeable, MapTypeDefaultV2PageVM mapTypeDefaultV2PageVM, PropertyInfo propInfo)
    {
        MapTypeDefaultV2PageVM = mapTypeDefaultV2PageVM;
        setPropertyInfo = propInfo.GetSetMethod();
        getPropertyInfo = propInfo.GetGetMethod();
        this.isLockeable = isLockeable;
        Key = propInfo.Name.Replace("Is", string.Empty, StringComparison.Ordinal).Replace("Selected", string.Empty, StringComparison.Ordinal);
    }

    /// <summary>
    /// Computed on each read, the lock shows only on lockable tiles while the page's license flag
    /// is false.
    /// </summary>
    public Visibility LockVisibility => (isLockeable && false == MapTypeDefaultV2PageVM.IsAviationChartLicenseValid) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// A set may not stick: the page setter ignores false and can refuse true, so a read after a
    /// set can still return false.
    /// </summary>
    public bool IsSelected
    {
        get => (bool)getPropertyInfo.Invoke(MapTypeDefaultV2PageVM, null);
        set => setPropertyInfo.Invoke(MapTypeDefaultV2PageVM, new object[] { value });
    }
}
