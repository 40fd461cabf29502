/*
 * Backs a blade page where the user picks one of nine map tile styles, storing the pick only in
 * the shared scene settings object rather than in fields of its own. Each IsXSelected getter
 * compares the settings' integer MapTileType with one enum value, and each setter writes that
 * value when assigned true. When the settings raise PropertyChanged for MapTileType, the handler
 * re-announces all nine booleans so the bound options stay in step. The three aviation options are
 * gated on a license flag computed when the page loads; without it a tap opens a purchase preview
 * page instead of changing the setting.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Acme.Core;

using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages;

using System;
using System.ComponentModel;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages
{
    public partial class MapTypeDefaultPageVM : BladePageVM
    {
        /// <summary>
        /// License source read by CheckAviationLicense on each page load; the constructor only
        /// stores it.
        /// </summary>
        private readonly ILicenseService _licenseService;

        public MapTypeDefaultPageVM(LanviTix.WinUI.Core.Interfaces.ILanviTixLogger logger,
                                 LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer stringResourceObtainer,
                                 LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings clientSettings,
                                 LanviTix.WinUI.Core.Interfaces.ITectonicSettings tectonicSettings,
                                 LanviTix.WinUI.Core.Interfaces.PageNavigation.IFrameContainer FrameContainer,
                                 LanviTix.WinUI.Core.Interfaces.ILanviTixApp lanviTixApp,
                                 LanviTix.WinUI.Core.Interfaces.IWinUISyncProvider winUISyncProvider,
                                 LanviTix.WinUI.Core.Interfaces.IdentityServices.ILicenseService licenseService)
            : base(logger, stringResourceObtainer, clientSettings, tectonicSettings, FrameContainer, lanviTixApp, winUISyncProvider)
        {
            // The subscription after this line is what keeps the nine selection booleans current.
            // The settings instance must implement INotifyPropertyChanged, since a failed explicit
            // cast throws InvalidCastException, and a null instance makes the += throw
            // NullReferenceException.
            _licenseService = licenseService;

            ((INotifyPropertyChanged)TectonicSettings!).PropertyChanged += TectonicSettings_PropertyChanged;
        }

        public override void OnBladePageLoaded()
        {
            // Base loading runs first, then the license check, so the aviation gate and IsReady
            // are recomputed each time this override is called, not only at construction.
            base.OnBladePageLoaded();

            CheckAviationLicense();
        }

        /// <summary>
        /// Refreshes aviation chart availability based on both Enterprise status and user license.
        /// Also resets the purchase preview check visibility and marks the view as ready.
        /// </summary>
        private void CheckAviationLicense()
        {
            // Enterprise status alone is enough: when IsEnterpriseActive is true, ||
            // short-circuits and the aviation license is not consulted.
            IsAviationChartLicenseValid = _licenseService.IsEnterpriseActive || _licenseService.IsAviationLicenseValid;

            PurchaseCheckVisibility = Visibility.Collapsed;

            // Set last, after the license flag, so anything bound to IsReady sees a license state
            // that is already computed.
            IsReady = true;
        }

        #region Map type selection props

        /// <summary>
        /// Roads Selected Prop
        /// </summary>
        public bool IsRoadsSelected
        {
            // With TectonicSettings null, the ?. yields a null int? and the comparison is false,
            // so no option reads as selected; a settings object that is not an
            // ISceneTectonicSettings throws InvalidCastException instead.
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.Normal; }
            set
            {
                // A false assignment does nothing, so deselecting can never clear the stored type;
                // only assigning true to some option changes it.
                if (value)
                {
                    // Skipping the write when the type already matches avoids a redundant settings
                    // change and the notification round trip it would start; it also makes
                    // ResetToLastChoice a no-op for the option already stored.
                    if (value != IsRoadsSelected)
                    {
                        // Once the settings raise PropertyChanged for MapTileType after this
                        // write, MapTileTypeSetPropChanged notifies this and the eight sibling
                        // properties, and the getter reads the new value back.
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.Normal;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Aerial Selected Prop
        /// </summary>
        public bool IsAerialSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.Aerial; }
            set
            {
                if (value)
                {
                    if (value != IsAerialSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.Aerial;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Greyscale Selected Prop
        /// </summary>
        public bool IsGreyscaleSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.Shaded; }
            set
            {
                if (value)
                {
                    if (value != IsGreyscaleSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.Shaded;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Topography Selected Prop
        /// </summary>
        public bool IsTopographySelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.Topographic; }
            set
            {
                if (value)
                {
                    if (value != IsTopographySelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.Topographic;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// ProDark Selected Prop
        /// </summary>
        public bool IsProDarkSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.ProDark; }
            set
            {
                if (value)
                {
                    if (value != IsProDarkSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.ProDark;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// ProLight Selected Prop
        /// </summary>
        public bool IsProLightSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.ProLight; }
            set
            {
                if (value)
                {
                    if (value != IsProLightSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.ProLight;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// VFR Selected Prop
        /// </summary>
        public bool IsVFRSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.VFR; }
            set
            {
                // && short-circuits, so the license gate and its navigation run only for a true
                // assignment. They run even when VFR is already selected, because the gate is
                // checked before the equality test.
                if (value && AllowAviationTileTap())
                {
                    if (value != IsVFRSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.VFR;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// IFR Selected Prop
        /// </summary>
        public bool IsIFRSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.IFRL; }
            set
            {
                if (value && AllowAviationTileTap())
                {
                    if (value != IsIFRSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.IFRL;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// IFRH Selected Prop
        /// </summary>
        public bool IsIFRHSelected
        {
            get { return ((ISceneTectonicSettings)TectonicSettings!)?.MapTileType == (int)MapTileTypeEnum.IFRH; }
            set
            {
                if (value && AllowAviationTileTap())
                {
                    if (value != IsIFRHSelected)
                    {
                        if (TectonicSettings != null)
                        {
                            ((ISceneTectonicSettings)TectonicSettings).MapTileType = (int)MapTileTypeEnum.IFRH;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If tapped only show the purchase preview and revert the tapped aviation chart selection back to the previous one.
        /// </summary>
        /// <returns>If valid return yes and allow the aviation chart to be picked.</returns>
        private bool AllowAviationTileTap()
        {
            //send the user to the purchase page and revert the selection tap back to the last choice.
            if (!IsAviationChartLicenseValid)
            {
                // Runs while MapTileType still holds the previous choice, because the aviation
                // setter has not written yet.
                ResetToLastChoice();
                ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
                // Opens the purchase preview page through the shared frame container instead of
                // applying the tapped chart.
                FrameContainer.Navigate<AviationChartPurchPreviewPage>();
                // Returning false makes the calling setter skip its write, so the tapped aviation
                // type is never stored.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reset the map type radio to the last selected option.
        /// </summary>
        private void ResetToLastChoice()
        {
            MapTileTypeEnum selectedMapType;
            // MapTileType is a plain int, so it is checked against the enum first; an int with no
            // matching enum member is treated as Normal.
            if (Enum.IsDefined(typeof(MapTileTypeEnum), ((ISceneTectonicSettings)TectonicSettings!).MapTileType))
                selectedMapType = (MapTileTypeEnum)((ISceneTectonicSettings)TectonicSettings!).MapTileType;
            else
                selectedMapType = MapTileTypeEnum.Normal;

            // Re-assigns true to the option matching the stored type. For the six non-aviation
            // types that option is already selected, so the setter's equality test stops any write
            // and the setting stays unchanged.
            switch (selectedMapType)
            {
                case MapTileTypeEnum.Normal:
                    { IsRoadsSelected = true; break; }
                case MapTileTypeEnum.Aerial:
                    { IsAerialSelected = true; break; }
                case MapTileTypeEnum.Shaded:
                    { IsGreyscaleSelected = true; break; }
                case MapTileTypeEnum.Topographic:
                    { IsTopographySelected = true; break; }
                case MapTileTypeEnum.ProDark:
                    { IsProDarkSelected = true; break; }
                case MapTileTypeEnum.ProLight:
                    { IsProLightSelected = true; break; }
                // Stored aviation types (VFR, IFRL, IFRH) and undefined values land here. Example:
                // stored VFR, license invalid, user taps IFR: AllowAviationTileTap calls this
                // method, IsRoadsSelected = true writes Normal, and the IFR setter then writes
                // nothing, leaving the map on Normal.
                default:
                    { IsRoadsSelected = true; break; }
            }
        }

        #endregion

        #region Map type selection observable props
        /// <summary>
        /// Gets or sets true value if page is loaded with user settings.
        /// </summary>
        [ObservableProperty]
        private bool _isReady;

        /// <summary>
        /// Gets or sets true value if license is valid.
        /// </summary>
        [ObservableProperty]
        private bool _isAviationChartLicenseValid;

        /// <summary>
        /// Gets or sets the visibility of the purchase check.
        /// </summary>
        [ObservableProperty]
        private Visibility _purchaseCheckVisibility;
        #endregion

        #region Unified click handlers

        /// <summary>
        /// Fires when listening to setting change prop events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TectonicSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only MapTileType changes matter here; any other property name, including null,
            // matches no case and is ignored.
            switch (e.PropertyName)
            {
                case nameof(ISceneTectonicSettings.MapTileType):
                    {
                        MapTileTypeSetPropChanged();
                        break;
                    }
            }
        }


        /// <summary>
        /// Updates dataset so that the set prop names can be notified of the change.
        /// Called when the map tile type setting changes.
        /// </summary>
        private void MapTileTypeSetPropChanged()
        {
            // One stored type decides all nine booleans, and the handler cannot tell which option
            // was selected before, so every one is re-announced: the old option must flip to false
            // and the new one to true. A new option property needs its own line here or its
            // binding will go stale.
            OnPropertyChanged(nameof(IsRoadsSelected));
            OnPropertyChanged(nameof(IsAerialSelected));
            OnPropertyChanged(nameof(IsGreyscaleSelected));
            OnPropertyChanged(nameof(IsTopographySelected));

            OnPropertyChanged(nameof(IsVFRSelected));
            OnPropertyChanged(nameof(IsIFRSelected));
            OnPropertyChanged(nameof(IsIFRHSelected));

            OnPropertyChanged(nameof(IsProLightSelected));
            OnPropertyChanged(nameof(IsProDarkSelected));
        }

        /// <summary>
        /// The RelayCommand generator exposes this as a SelectRoadOptionCommand property. Each
        /// Select command only assigns true to one selection property, so every rule, including the
        /// aviation license gate for VFR, IFR and IFRH, stays in the setters.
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
        public void SelectProDarkOption()
        {
            IsProDarkSelected = true;
        }

        [RelayCommand]
        public void SelectProLightOption()
        {
            IsProLightSelected = true;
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
        #endregion

        #region Page title with localization

        /// <summary>
        /// Gets the localized page title, falling back to "Map Type" when no resource is found.
        /// </summary>
        public override string Title
        {
            get
            {
                // The lookup's third argument covers a missing resource, and the ?? covers a null
                // StringResourceObtainer or a null result, so the title is never null.
                return (StringResourceObtainer?
                    .GetStringLanguageValueByCallingAssemblyOrDefault("MapTypeDefaultPage", "Title", "Map Type") ?? "Map Type");
            }
        }

        #endregion
    }
}
