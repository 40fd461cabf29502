/*
 * Presents a second pane's settings object that sits over the primary settings instance and shares
 * some state with it while keeping other state local. Animation type, per-station product and
 * per-station elevation are persisted under keys prefixed with the proxy's own name, so they stay
 * separate from the primary's values. Zoom, map center and the scrubber pause flag are read from
 * and written to the primary only while the multi-pane coordinator reports both multi and sync
 * mode active; otherwise they live in local fields. The constructor subscribes to the primary's
 * change streams to forward or re-raise notifications, and all of these subscriptions are tied to
 * the inherited disposables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Tectonic;
using ReactiveUI;

namespace TectonicWinUI
{
    public class TectonicSettingsProxy : TectonicSettingsBase
    {
        /// <summary>
        /// The primary settings object that shared values are read from and written to, and whose
        /// change events are relayed.
        /// </summary>
        private readonly TectonicSettingsBase _origTectonicSettings;

        private ISettingPersistence _settingPersistence;

        /// <summary>
        /// Reuses the collaborators of the passed settings object, but the primary is taken from
        /// the static settings instance rather than from the argument.
        /// </summary>
        public TectonicSettingsProxy(TectonicSettingsBase settingsBase) : base(settingsBase._app, settingsBase._winUISyncProvider, settingsBase._settingsPersistance, settingsBase._clientSettings, settingsBase._nameMapper, settingsBase._logger)
        {
            _origTectonicSettings = TectonicWinUI.SettingsInstance;
            _scenesService = settingsBase._scenesService;
            _settingPersistence = settingsBase._settingsPersistance;
            InspectorVisiblity = _origTectonicSettings.InspectorVisiblity;
            MapToolsMode = _origTectonicSettings.MapToolsMode;

            // Relays the primary's property events to this proxy's subscribers, except for keys
            // the proxy keeps itself, so a primary change to those keys does not reach consumers
            // of the pane that has its own value.
            _origTectonicSettings.TectonicPropertyObservable
                                 .Subscribe(evt =>
                                            {
                                                if (!IsOverridden(evt.MappingAttributes.CppLookupKey))
                                                {
                                                    _techPropChangedSubject.OnNext(evt);
                                                }
                                            })
                                 .DisposeWith(_disposables);

            // Keeps the inspector visibility equal to the primary's; the inequality check avoids
            // raising a change when the values already match.
            _origTectonicSettings.WhenAnyValue(ots => ots.InspectorVisiblity)
                                 .Subscribe(vis =>
                                            {
                                                if (InspectorVisiblity != vis)
                                                {
                                                    InspectorVisiblity = vis;
                                                }
                                            })
                                 .DisposeWith(_disposables);

            (_origTectonicSettings.WhenAnyValue(ots => ots.IsAnimationScrubberPaused))
                .Subscribe(_ =>
                           {
                               // While sync is active the pause getter may read the primary, so
                               // bindings on this proxy are told to reread it.
                               if (IsSyncActive)
                               {
                                   this.RaisePropertyChanged(nameof(IsAnimationScrubberPaused));
                               }
                           })
                .DisposeWith(_disposables);

            (_origTectonicSettings.WhenAnyValue(ots => ots.AnimationScrubberPosition))
                .Subscribe(_ =>
                           {
                               // The position is only re-announced when the primary is paused,
                               // which matches the condition under which the position setter
                               // copies the value to the primary.
                               if (IsSyncActive && _origTectonicSettings.IsAnimationScrubberPaused)
                               {
                                   this.RaisePropertyChanged(nameof(AnimationScrubberPosition));
                               }
                           })
                .DisposeWith(_disposables);

            (_origTectonicSettings.WhenAnyValue(ots => ots.MapToolsMode))
                .Subscribe(mtm =>
                           {
                               // Map tools mode always follows the primary, with no sync
                               // condition.
                               MapToolsMode = mtm;
                           })
                .DisposeWith(_disposables);

            (_origTectonicSettings.WhenAnyValue(ots => ots.PerStationId))
                .Subscribe(_ =>
                           {
                               // Only re-raises the notification so that bindings reread the
                               // per-station id; the value itself is not copied.
                               this.RaisePropertyChanged(nameof(PerStationId));
                           })
                .DisposeWith(_disposables);
        }

        /// <summary>
        /// Decides which primary events are dropped by the relay in the constructor, based on the
        /// mapping's lookup key.
        /// </summary>
        protected bool IsOverridden(string key)
        {
            return _overrideKeys.Contains(key);
        }

        /// <summary>
        /// Lookup keys whose primary events are not forwarded; matching is exact and case-sensitive
        /// because it uses the default string comparer.
        /// </summary>
        private HashSet<string> _overrideKeys = new()
                                                {
                                                    "kWeatherAnimationPerStationProductKey",
                                                    "kWeatherAnimationPerStationElevationKey",
                                                    "kWeatherAnimationShouldFollowCoupledMapWeatherAnimation",
                                                    "k"
                                                };

        /// <summary>
        /// Local pause state, used only when the primary is not being shared.
        /// </summary>
        private bool _isAnimationScrubberPaused;

        /// <summary>
        /// Because this class always reports itself as secondary, this reduces to the coordinator
        /// existing with both multi and sync active; a null coordinator gives false.
        /// </summary>
        private bool UsePrimarySettings => MultiPaneCoordinator is { IsMultiActive: true , IsSyncActive: true } && IsSecondary;
        /// <summary>
        /// A null coordinator counts as sync inactive.
        /// </summary>
        private bool IsSyncActive       => MultiPaneCoordinator is { IsSyncActive: true };

        /// <summary>
        /// Each proxy holds its own map control reference instead of the primary's.
        /// </summary>
        public override Map MyMapControl
        {
            get;
            protected internal set;
        }

        public override bool IsSecondary => true;

        /// <summary>
        /// Exposes the filtered relay stream fed in the constructor rather than the base stream.
        /// </summary>
        public override IObservable<TectonicPropertyChangedEventArgs> TectonicPropertyObservable => _techPropChangedSubject.AsObservable();

        /// <summary>
        /// For example, the suffix AnimationType gives the key TectonicSettingsProxy_AnimationType.
        /// </summary>
        string CreateKey(string suffix) => $"TectonicSettingsProxy_{suffix}";

        public override AnimationType AnimationType
        {
            get
            {
                var retVal = AnimationType.NoAnimation;
                // Falls back to NoAnimation when the key is missing, the stored value is null or
                // not numeric, or the number is not a defined member.
                if (_settingsPersistance.TryGetSetting(CreateKey(nameof(AnimationType)), out object outVal))
                {
                    if (outVal is not null && Microsoft.VisualBasic.Information.IsNumeric(outVal))
                    {
                        var val = (int)outVal;
                        // For example, a stored integer that matches no member of the enum yields
                        // NoAnimation instead of an undefined enum value.
                        retVal = Enum.IsDefined(typeof(AnimationType), val) ? (AnimationType)val : AnimationType.NoAnimation;
                    }
                }

                return retVal;
            }
            set
            {
                if (value == AnimationType.Radar)
                {
                    value = AnimationType.Radar;
                }

                this.RaisePropertyChanging();
                // The old value has to be read through the getter before persisting; after
                // SetSetting it would already return the new value.
                var oldVal = AnimationType;
                _settingPersistence.SetSetting(CreateKey(nameof(AnimationType)), (int)value);
                RaiseToTectonic(nameof(AnimationType), value, oldVal);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Kept only in memory and starts as enabled, unlike the persisted properties around it.
        /// </summary>
        private bool _isAnimatedLayerEnabled = true;

        public override bool IsAnimatedLayerEnabled
        {
            get => _isAnimatedLayerEnabled;
            set
            {
                this.RaisePropertyChanging();
                bool oldVal = _isAnimatedLayerEnabled;
                _isAnimatedLayerEnabled = value;
                RaiseToTectonic(nameof(IsAnimatedLayerEnabled), value, oldVal);
                this.RaisePropertyChanged();
            }
        }

        public override string PerStationProduct
        {
            get
            {
                // Default used when nothing is stored under the proxy's key or the stored string
                // is null.
                string retVal = "ref_ps";
                if (_settingsPersistance.TryGetSettingString(CreateKey(nameof(PerStationProduct)), out string outVal))
                {
                    if (outVal is not null)
                    {
                        retVal = outVal;
                    }
                }

                return retVal;
            }
            set
            {
                this.RaisePropertyChanging();
                var oldVal = PerStationProduct;
                _settingPersistence.SetSetting(CreateKey(nameof(PerStationProduct)), value);
                RaiseToTectonic(nameof(PerStationProduct), value, oldVal);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Persisted per proxy; the getter falls back to 1 unless the stored value is a number from
        /// 1 to 4.
        /// </summary>
        public override int PerStationElevation
        {
            get
            {
                int retVal = 1;
                if (_settingsPersistance.TryGetSetting(CreateKey(nameof(PerStationElevation)), out object outVal))
                {
                    // For example, a stored 5 or 0 fails the range check and the getter returns 1.
                    if (outVal is not null && Microsoft.VisualBasic.Information.IsNumeric(outVal) && (int)outVal > 0 && (int)outVal < 5)
                    {
                        retVal = (int)outVal;
                    }
                }

                return retVal;
            }
            set
            {
                this.RaisePropertyChanging();
                var oldVal = PerStationElevation;
                _settingPersistence.SetSetting(CreateKey(nameof(PerStationElevation)), value);
                RaiseToTectonic(nameof(PerStationElevation), value, oldVal);
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Typed view over the persisted product string, so reads and writes both go through that
        /// property.
        /// </summary>
        public override PerStationProductType? SelectedStationProduct
        {
            get
            {
                // Parsing ignores case; a string that names no member gives ref_ps.
                return Enum.TryParse(PerStationProduct, true, out PerStationProductType outVal) ? outVal : PerStationProductType.ref_ps;
            }
            set
            {
                if (value.HasValue)
                {
                    var newVal = value.Value.ToString();
                    PerStationProduct = newVal;
                }
                else
                {
                    // Clearing the selection stores the same default string the product getter
                    // falls back to.
                    PerStationProduct = "ref_ps";
                }
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The selected station is never held locally; both panes see the primary's selection.
        /// </summary>
        public override PerStationMapObject SelectedStation
        {
            get => _origTectonicSettings.SelectedStation;
            set
            {
                _origTectonicSettings.SelectedStation = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Routes the per-station id to the primary, so that id is shared across panes; a
        /// non-string value reaches it as null.
        /// </summary>
        protected override void SetSetting(string key, object value, bool forceRefresh = false)
        {
            if (key == "PerStationId")
            {
                _origTectonicSettings.SetPerStationId(value as string);
            }
            else
            {
                base.SetSetting(key, value, forceRefresh);
            }
        }

        private float _mapZoom = 5.5f;

        /// <summary>
        /// Until a value is set, a pane that is not sharing reads the local default of 5.5.
        /// </summary>
        public override float InternalZoomPersistence
        {
            get => UsePrimarySettings ? _origTectonicSettings.InternalZoomPersistence : _mapZoom;
            set
            {
                // When shared, the write goes straight to the primary and no change is raised
                // here; the primary's own notification covers it.
                if (UsePrimarySettings)
                {
                    _origTectonicSettings.InternalZoomPersistence = value;
                }
                else
                {
                    this.RaisePropertyChanging();
                    _mapZoom = value;
                    this.RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Local latitude used when not sharing with the primary; starts at 39.0.
        /// </summary>
        private double _mapCenterLat = 39.0;

        internal override double MapCenterLatitude
        {
            get => UsePrimarySettings ? _origTectonicSettings.MapCenterLatitude : _mapCenterLat;
            set
            {
                if (UsePrimarySettings)
                {
                    _origTectonicSettings.MapCenterLatitude = value;
                }
                else
                {
                    this.RaisePropertyChanging(nameof(InternalZoomPersistence));
                    _mapCenterLat = value;
                    this.RaisePropertyChanged(nameof(InternalZoomPersistence));
                }
            }
        }

        /// <summary>
        /// Local longitude used when not sharing with the primary; starts at -95.5.
        /// </summary>
        private double _mapCenterLon = -95.5;

        internal override double MapCenterLongitude
        {
            get => UsePrimarySettings ? _origTectonicSettings.MapCenterLongitude : _mapCenterLon;
            set
            {
                if (UsePrimarySettings)
                {
                    _origTectonicSettings.MapCenterLongitude = value;
                }
                else
                {
                    this.RaisePropertyChanging(nameof(InternalZoomPersistence));
                    _mapCenterLon = value;
                    this.RaisePropertyChanged(nameof(InternalZoomPersistence));
                }
            }
        }
        public override bool IsDualPaneScrubberSync
        {
            
            // Reads always report false on this proxy, while writes are passed to the primary.
            get => false;
            set
            {
                _origTectonicSettings.IsDualPaneScrubberSync = value;
            }
        }

        /// <summary>
        /// Follows the primary while shared and otherwise uses the local flag, which is the only
        /// case that raises events from this proxy.
        /// </summary>
        public override bool IsAnimationScrubberPaused
        {
            get => UsePrimarySettings ? _origTectonicSettings.IsAnimationScrubberPaused : _isAnimationScrubberPaused;
            set
            {
                if (UsePrimarySettings)
                {
                    _origTectonicSettings.IsAnimationScrubberPaused = value;
                }
                else
                {
                    this.RaisePropertyChanging();
                    var oldVal = _isAnimationScrubberPaused;
                    _isAnimationScrubberPaused = value;
                    this.RaisePropertyChanged();
                    // Sends the change to the tectonic layer after the property notification, with
                    // the local flag already updated.
                    RaiseToTectonic(nameof(IsAnimationScrubberPaused), value, oldVal);
                }
            }
        }

        /// <summary>
        /// Reads always use the base value, so this pane keeps its own position even when writes
        /// are copied to the primary.
        /// </summary>
        public override double AnimationScrubberPosition
        {
            get => base.AnimationScrubberPosition;
            set
            {
                // Copies the position to the primary only while sync is active and the primary is
                // paused, so a paused primary scrubber follows this pane.
                if (MultiPaneCoordinator is not null && MultiPaneCoordinator.IsSyncActive && MultiPaneCoordinator.PrimaryTectonicSettings.IsAnimationScrubberPaused)
                {
                    _origTectonicSettings.AnimationScrubberPosition = value;
                }

                // The local base value is set in every case, whether or not the primary was also
                // updated.
                base.AnimationScrubberPosition = value;
            }
        }
    }
}
