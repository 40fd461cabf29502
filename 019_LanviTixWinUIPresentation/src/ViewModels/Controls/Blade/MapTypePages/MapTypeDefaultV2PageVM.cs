/*
 * Drives the map-type picker page, where the current choice lives only in
 * TectonicSettings.MapTileType; each IsXSelected property reads that int and, when set to true and
 * allowed, writes its own enum value back. On load the page checks the aviation license, builds
 * tiles that reach those properties by reflection, and selects the tile matching the current type.
 * Choosing a tile through MapTypeSelectionInfoSelected writes the type and, on a real change,
 * calls the day/night display's OfferToAdoptManualChoiceAsync. A MapTileType change notification
 * re-points the selected tile, so changes made elsewhere stay in sync. The grid height adds one
 * 110 row per pair of extra tiles, rounded up by integer math: none gives 559, one or two give
 * 669.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using ReactiveUI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;

public partial class MapTypeDefaultV2PageVM : BladePageVM
{
    private readonly ILicenseService _licenseService;
    private readonly IDayNightDisplay _dayNightDisplay;

    /// <summary>Height of the map type grid when only the standard tiles are present.</summary>
    private const double MapTypeGridBaseHeight = 559;
    /// <summary>Height of each additional tile row (night mode, nautical).</summary>
    private const double MapTypeGridRowHeight = 110;

    public ITectonicSettings TectonicSettings { get; }
    public ILanviTixApp LanviTixApp { get; }

    /// <summary>
    /// The subscription lasts for the life of this object, and the handler may fire before the page
    /// loads, while the tile list is still null.
    /// </summary>
    public MapTypeDefaultV2PageVM(ITectonicSettings tectonicSettings, IFrameContainer FrameContainer, ILanviTixApp lanviTixApp, ILicenseService licenseService, IDayNightDisplay dayNightDisplay) : base(FrameContainer)
    {
        TectonicSettings = tectonicSettings;
        LanviTixApp = lanviTixApp;
        _licenseService = licenseService;
        _dayNightDisplay = dayNightDisplay;
        TectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;
    }

    /// <summary>
    /// Looks up a public property on the runtime type by exact name. A misspelled or renamed
    /// IsXSelected property makes this return null, and the tile constructor then throws when it
    /// asks that null for its accessors, so the strings below must match the property names.
    /// </summary>
    PropertyInfo GetPropertyInfoFrom(string propertyName)
    {
        return GetType().GetProperty(propertyName);
    }

    /// <summary>
    /// Builds the tiles in display order; only the three aviation tiles pass true as the lock flag.
    /// Night Time and Nautical are inserted afterwards by Key, which the tile derives from the
    /// property name, so "IsDaylightSelected" gives "Daylight" and "IsVFRSelected" gives "VFR".
    /// </summary>
    private List<MapTypeSelectionInfo> CreateMapTypeSelectionInfoList()
    {
        var textSize = "3x";
        var list = new List<MapTypeSelectionInfo>
        {
            new (false, this, GetPropertyInfoFrom("IsGreyscaleSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_gray_wide@{textSize}.jpg")),     Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Grayscale,  BackgroundString = "#90000000"},
            new (false, this, GetPropertyInfoFrom("IsRoadsSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_roads_wide@{textSize}.jpg")),       Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Roads,      BackgroundString = "#A0000000"},
            new (false, this, GetPropertyInfoFrom("IsAerialSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_aerial_wide@{textSize}.jpg")),       Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Aerial,     BackgroundString = "#70000000"},
            new (false, this, GetPropertyInfoFrom("IsTopographySelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_topo_wide@{textSize}.jpg")),     Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Topography, BackgroundString = "#50000000"},
            new (false, this, GetPropertyInfoFrom("IsProDarkSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_prodark_wide@{textSize}.jpg")),     Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.ProDark,    BackgroundString = "#B0000000", BorderBrushString = "#33808080"},
            new (false, this, GetPropertyInfoFrom("IsProLightSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_prolight_wide@{textSize}.jpg")),     Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.ProLight,    BackgroundString = "#50000000"},
            new (false, this, GetPropertyInfoFrom("IsDaylightSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_daylight_wide@{textSize}.jpg")),     Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Daylight,   BackgroundString = "#50000000"},
            new (true,  this, GetPropertyInfoFrom("IsVFRSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_vfr_wide@{textSize}.jpg")),           Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Vfr,        BackgroundString = "#B0000000"},
            new (true,  this, GetPropertyInfoFrom("IsIFRSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_lowifr_wide@{textSize}.jpg")),        Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Ifr,        BackgroundString = "#D0000000"},
            new (true,  this, GetPropertyInfoFrom("IsIFRHSelected")) { ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_highifr_wide@{textSize}.jpg")),       Title = LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.IfrH,       BackgroundString = "#D0000000"},
        };

        // Insert Night Mode directly after Daylight when available (Enterprise)
        if (IsNightMarineOffered)
        {
            // Daylight is always in the base list, at index 6, so Night Time goes in at 7 and
            // pushes VFR and the IFR tiles down by one.
            var daylightIndex = list.FindIndex(mtsi => mtsi.Key == "Daylight");
            list.Insert(daylightIndex + 1,
                new(false, this, GetPropertyInfoFrom("IsNightMarineSelected"))
                {
                    ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_nightmarine_wide@{textSize}.jpg")),
                    Title = "Night Time",
                    BackgroundString = "#B0000000",
                    BorderBrushString = "#33808080"
                });
        }

        // Insert Nautical before VFR when available (Enterprise or InHouse)
        if (IsNauticalOffered)
        {
            // VFR is found by Key after the Night Time insert, so the position holds either way:
            // VFR sits at 7 without Night Time and at 8 with it, and Nautical takes that index,
            // moving VFR one further.
            var vfrIndex = list.FindIndex(mtsi => mtsi.Key == "VFR");
            list.Insert(vfrIndex,
                new(false, this, GetPropertyInfoFrom("IsNauticalSelected"))
                {
                    ImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri($"ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_nautical_wide@{textSize}.jpg")),
                    Title = "Nautical",
                    BackgroundString = "#70000000"
                });
        }

        return list;
    }

    /// <summary>Whether Night Time map mode should be shown (Enterprise).</summary>
    public bool IsNightMarineOffered => LanviTixApp?.AppConfiguration?.IsEnterprise == true;

    /// <summary>Whether Nautical mode should be shown (Enterprise or InHouse).</summary>
    public bool IsNauticalOffered => LanviTixApp?.AppConfiguration is { } cfg && (cfg.IsEnterprise || cfg.IsInHouse);

    /// <summary>
    /// Dynamic height for the map type selection grid. Enterprise users see two extra tiles (Night Time + Nautical)
    /// which extend below the visible area, so the grid needs to be taller.
    /// </summary>
    public GridLength MapTypeGridHeight => new(MapTypeGridBaseHeight + ((((IsNightMarineOffered ? 1 : 0) + (IsNauticalOffered ? 1 : 0)) + 1) / 2 * MapTypeGridRowHeight));

    /// <summary>
    /// The list is replaced on every page load; raising the change notification lets the view
    /// rebind to the new tiles.
    /// </summary>
    public List<MapTypeSelectionInfo> MapTypeSelectionInfoList { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

    /// <summary>
    /// The field is set before the change handler runs, so anything the handler triggers that reads
    /// this property already sees the new tile.
    /// </summary>
    MapTypeSelectionInfo _MapTypeSelectionInfoSelected;
    public MapTypeSelectionInfo MapTypeSelectionInfoSelected
    {
        get
        {
            return _MapTypeSelectionInfoSelected;
        }
        set
        {
            // An equal tile means no handler and no notifications, which stops a re-entrant
            // assignment of the same tile from the settings handler from repeating the work.
            if (EqualityComparer<MapTypeSelectionInfo>.Default.Equals(_MapTypeSelectionInfoSelected, value)) return;

            this.RaisePropertyChanging(nameof(MapTypeSelectionInfoSelected));
            _MapTypeSelectionInfoSelected = value;

            // The handler runs between the changing and changed notifications, so by the time
            // listeners hear PropertyChanged the tile's setter has already tried to write the map
            // type.
            OnMapTypeSelectionInfoSelectedChanged(value);

            this.RaisePropertyChanged(nameof(MapTypeSelectionInfoSelected));
        }
    }


    /// <summary>
    /// value is dereferenced with no null check, so assignments must pass a tile, as both callers
    /// here do. wasSelected is true when the tile was not selected beforehand. Setting IsSelected
    /// forwards to the tile's IsXSelected setter, which can refuse, so the offer runs only when the
    /// tile went from unselected to selected. Selecting the tile that already matches MapTileType,
    /// as on load and in Rectify, makes no offer.
    /// </summary>
    private void OnMapTypeSelectionInfoSelectedChanged(MapTypeSelectionInfo value)
    {
        bool wasSelected = !value.IsSelected;
        MapTypeSelectionInfoSelected.IsSelected = true;

        if (wasSelected && value.IsSelected)
        {
            // Not awaited, because a property setter cannot await; the stored int is cast back to
            // the enum.
            _ = _dayNightDisplay.OfferToAdoptManualChoiceAsync((MapTileTypeEnum)TectonicSettings.MapTileType);
        }
    }


    /// <summary>
    /// The license flag is set before the tiles are built, because LockVisibility reads it when
    /// bound, so tiles shown right after see the final lock state.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();
        CheckAviationLicense();
        MapTypeSelectionInfoList = CreateMapTypeSelectionInfoList();
        // First never throws, since the list always holds at least ten tiles. If no tile matches
        // the current type, for example Night Time stored but not offered, Greyscale is chosen and
        // its setter writes Gray.
        MapTypeSelectionInfoSelected = MapTypeSelectionInfoList.FirstOrDefault(mtsi => mtsi.IsSelected) ?? MapTypeSelectionInfoList.First();
    }

    /// <summary>
    /// An active Enterprise license alone unlocks the aviation tiles. The method also collapses the
    /// purchase check and marks the page ready, since both start at their opposite values.
    /// </summary>
    private void CheckAviationLicense()
    {
        IsAviationChartLicenseValid = _licenseService.IsEnterpriseActive || _licenseService.IsAviationLicenseValid;
        PurchaseCheckVisibility = Visibility.Collapsed;
        IsReady = true;
    }

    /// <summary>
    /// Each IsXSelected getter reads true only when MapTileType equals its enum value. Its setter
    /// acts only on true and only when that type is not already current, so false is ignored and a
    /// tile is deselected by selecting another type. With null settings it reads false and writes
    /// nothing.
    /// </summary>
    public bool IsRoadsSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Roads; set { if (value && value != IsRoadsSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Roads; } }
    public bool IsAerialSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Aerial; set { if (value && value != IsAerialSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Aerial; } }
    public bool IsGreyscaleSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Gray; set { if (value && value != IsGreyscaleSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Gray; } }
    public bool IsTopographySelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Topo; set { if (value && value != IsTopographySelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Topo; } }
    public bool IsProDarkSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.ProDark; set { if (value && value != IsProDarkSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.ProDark; } }
    public bool IsProLightSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.ProLight; set { if (value && value != IsProLightSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.ProLight; } }
    public bool IsDaylightSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Daylight; set { if (value && value != IsDaylightSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Daylight; } }
    /// <summary>
    /// Night Time and Nautical also refuse writes when the configuration does not offer them.
    /// </summary>
    public bool IsNightMarineSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.NightMarine; set { if (value && IsNightMarineOffered && value != IsNightMarineSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.NightMarine; } }
    public bool IsNauticalSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.Nautical; set { if (value && IsNauticalOffered && value != IsNauticalSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.Nautical; } }

    /// <summary>
    /// AllowAviationTileTap runs before the already-selected check and has side effects, so an
    /// unlicensed true assignment always triggers the reset and the purchase page, even when the
    /// tile is current.
    /// </summary>
    public bool IsVFRSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.VFR; set { if (value && AllowAviationTileTap() && value != IsVFRSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.VFR; } }
    public bool IsIFRSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.IFR; set { if (value && AllowAviationTileTap() && value != IsIFRSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.IFR; } }
    public bool IsIFRHSelected { get => TectonicSettings?.MapTileType == (int)MapTileTypeEnum.IFRHigh; set { if (value && AllowAviationTileTap() && value != IsIFRHSelected && TectonicSettings != null) TectonicSettings.MapTileType = (int)MapTileTypeEnum.IFRHigh; } }

    /// <summary>
    /// Guards the three aviation setters: when unlicensed it calls ResetToLastChoice, opens the
    /// purchase preview in the blade frame and returns false, so the caller writes nothing.
    /// </summary>
    private bool AllowAviationTileTap()
    {
        if (false == IsAviationChartLicenseValid)
        {
            ResetToLastChoice();
            ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
            FrameContainer.Navigate<LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages.AviationChartPurchPreviewPage>();
            return false;
        }
        return true;
    }
    /// <summary>
    /// For Roads, Aerial and Topo the matching setter finds that type already selected and writes
    /// nothing. Every other current type, and any int not defined in MapTileTypeEnum, falls to
    /// default and sets Gray; ProDark, for example, becomes Gray after an unlicensed VFR tap.
    /// </summary>
    private void ResetToLastChoice()
    {
        switch ((MapTileTypeEnum)(System.Enum.IsDefined(typeof(MapTileTypeEnum), TectonicSettings.MapTileType) ? TectonicSettings.MapTileType : (int)MapTileTypeEnum.Gray))
        {
            case MapTileTypeEnum.Roads:
                IsRoadsSelected = true;
                break;

            case MapTileTypeEnum.Aerial:
                IsAerialSelected = true;
                break;

            case MapTileTypeEnum.Topo:
                IsTopographySelected = true;
                break;

            default:
                IsGreyscaleSelected = true;
                break;
        }
    }

    /// <summary>
    /// These commands go through the same setters as tile taps, so the aviation commands also hit
    /// the license check.
    /// </summary>
    [RelayCommand]
    public void SelectRoadOption()
    {
        IsRoadsSelected = true;
    }
    [RelayCommand]
    public void SelectAerialOption()
    {
        IsAerialSelected = true;
    }
    [RelayCommand]
    public void SelectGreyOption()
    {
        IsGreyscaleSelected = true;
    }
    [RelayCommand]
    public void SelectTopographyOption()
    {
        IsTopographySelected = true;
    }

    [RelayCommand]
    public void SelectVFROption()
    {
        IsVFRSelected = true;
    }

    [RelayCommand]
    public void SelectIFROption()
    {
        IsIFRSelected = true;
    }
    [RelayCommand]
    public void SelectIFRHOption()
    {
        IsIFRHSelected = true;
    }

    public override string Title => LanviTix.Languages.Localized.Presentation.Maptypedefaultv2page.Title;

    /// <summary>
    /// Starts false; CheckAviationLicense sets it to true on each page load.
    /// </summary>
    bool _IsReady = false;
    public bool IsReady { get => _IsReady; set => this.RaiseAndSetIfChanged(ref _IsReady, value); }

    bool _IsAviationChartLicenseValid = false;
    public bool IsAviationChartLicenseValid { get => _IsAviationChartLicenseValid; set => this.RaiseAndSetIfChanged(ref _IsAviationChartLicenseValid, value); }

    Visibility _PurchaseCheckVisibility = Visibility.Visible;
    public Visibility PurchaseCheckVisibility { get => _PurchaseCheckVisibility; set => this.RaiseAndSetIfChanged(ref _PurchaseCheckVisibility, value); }

    /// <summary>
    /// Reacts only to MapTileType changes, whether they come from this page or from any other code
    /// that writes the settings.
    /// </summary>
    private void TectonicSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ITectonicSettings.MapTileType))
        {
            RectifyMapTypeSelectionInfoSelected();
        }
    }

    /// <summary>
    /// Picks the tile whose getter now reads true and leaves things unchanged if the list isn't
    /// built yet or no tile matches. That tile is already selected, so the handler makes no
    /// day/night offer for changes made elsewhere.
    /// </summary>
    private void RectifyMapTypeSelectionInfoSelected()
    {
        if (MapTypeSelectionInfoList?.FirstOrDefault(info => info.IsSelected) is MapTypeSelectionInfo item)
        {
            MapTypeSelectionInfoSelected = item;
        }
    }
}
