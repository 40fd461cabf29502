/*
 * Drives a banner that invites the user to turn on the map layer named by the message manager's
 * current banner message. It also keeps that banner's toggle in step with the settings object. The
 * constructor builds a table that maps each layer id to getter and setter delegates over
 * ITectonicSettings. It then reads the current banner, and reads it again whenever the manager
 * reports it is ready. The banner text comes from a localized template split around its "{0}"
 * placeholder into three parts, one of which holds the layer's display name in bold. Turning on a
 * paid layer without entitlement sends a purchase navigation message instead of changing the
 * setting.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.Utility;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using ReactiveUI;
using System.ComponentModel;
using System.Reflection;
using TectonicWinUI.Classes.SPCCatOutlooks;
using Windows.UI.Text;
using WinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.MessageBanner
{
    public class MessageLayerBannerVM : LanviTixViewModel
    {
        public MessageLayerBannerVM(IMessageManager messageManager, ILicenseService licenseService, ITectonicSettings tectonicSettings, IMessenger messenger)
        {
            Messenger = messenger;
            TectonicSettings = tectonicSettings;
            LicenseService = licenseService;
            // The table must exist before CheckCurrentAcmeMessageLogicContainerV3 runs, because
            // that method subscribes through it. It is built after TectonicSettings is assigned,
            // because every entry captures that object.
            PropInfoDict = GeneratePropInfoDict();

            MessageManager = messageManager;
            // Subscribing before the first check lets a container that only becomes available
            // later still reach the banner. The immediate check below covers a manager that is
            // already populated.
            MessageManager.IsReadyEvent += MessageManager_IsReadyEvent;
            CheckCurrentAcmeMessageLogicContainerV3();
        }

        public ITectonicSettings TectonicSettings { get; }

        public IMessenger Messenger { get; }

        /// <summary>
        /// A ready event raised while IsReady is false changes nothing.
        /// </summary>
        private void MessageManager_IsReadyEvent(object? sender, EventArgs e)
        {
            if (MessageManager.IsReady)
            {
                CheckCurrentAcmeMessageLogicContainerV3();
            }
        }

        /// <summary>
        /// Stores the banner info, hooks its dismiss event and subscribes to setting changes for
        /// its layer. Notifications are raised even when there is no banner, so bound views re-read
        /// their values and collapse or blank out.
        /// </summary>
        private void CheckCurrentAcmeMessageLogicContainerV3()
        {
            if (MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo != null)
            {
                BannerInfo = MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo;

                if (BannerInfo != null)
                {
                    BannerInfo.DismissTopEvent += MessageBannerVM_MarkTopEvent;
                }

                // Must follow the BannerInfo assignment, since the subscription reads the layer id
                // from BannerInfo.
                SubscribeToReleatePropertyChanged();
            }
            OnPropertiesChanged();
        }

        /// <summary>
        /// Dismissing the top message can change which message is on top, and every derived
        /// property reads Top, so all of them are refreshed.
        /// </summary>
        private void MessageBannerVM_MarkTopEvent(object? sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        /// <summary>
        /// None of these properties caches a value; each getter recomputes from the message manager
        /// on read. Raising their names is therefore the only way bindings learn of a change, and
        /// any new derived property has to be added to this list.
        /// </summary>
        private void OnPropertiesChanged()
        {
            this.RaisePropertyChanged(nameof(this.MessageLayerBannerVisibility));
            this.RaisePropertyChanged(nameof(this.ToggleTextPart1));
            this.RaisePropertyChanged(nameof(this.ToggleTextPart2));
            this.RaisePropertyChanged(nameof(this.ToggleTextPart3));
            this.RaisePropertyChanged(nameof(this.FontWeightPart1));
            this.RaisePropertyChanged(nameof(this.FontWeightPart2));
            this.RaisePropertyChanged(nameof(this.FontWeightPart3));
            this.RaisePropertyChanged(nameof(this.FontSizePart1));
            this.RaisePropertyChanged(nameof(this.FontSizePart2));
            this.RaisePropertyChanged(nameof(this.FontSizePart3));
            this.RaisePropertyChanged(nameof(this.ToggleIsOn));
        }

        public AcmeMessageBannerInfo? BannerInfo { get; private set; }
        public IMessageManager MessageManager { get; }

        public ILicenseService LicenseService { get; }

        /// <summary>
        /// Each link in the chain may be null; any null, or a presentation other than layer_banner,
        /// gives Collapsed.
        /// </summary>
        public Microsoft.UI.Xaml.Visibility MessageLayerBannerVisibility
        {
            get
            {
                return (MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo?.Top?.AcmeMessageV3?.Presentation == AcmePresentationV3Type.layer_banner) ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The part that TypeIndex marks as holding the layer name gets weight 800 and the other
        /// parts get 400. With no layer id, TypeIndex is -1, so all three parts stay at 400.
        /// </summary>
        public FontWeight FontWeightPart1
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null && TypeIndex == 0)
                {
                    return new Windows.UI.Text.FontWeight(800);
                }
                else
                {
                    return new Windows.UI.Text.FontWeight(400);
                }
            }
        }
        public FontWeight FontWeightPart2
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;

                if (layerId != null && TypeIndex == 1)
                {
                    return new Windows.UI.Text.FontWeight(800);
                }
                else
                {
                    return new Windows.UI.Text.FontWeight(400);
                }
            }
        }
        public FontWeight FontWeightPart3
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null && TypeIndex == 2)
                {
                    return new Windows.UI.Text.FontWeight(800);
                }
                else
                {
                    return new Windows.UI.Text.FontWeight(400);
                }
            }
        }

        /// <summary>
        /// The three sizes are constant at 15, yet OnPropertiesChanged still raises them along with
        /// the other parts.
        /// </summary>
        public double FontSizePart1 => 15;

        public double FontSizePart2 => 15;

        public double FontSizePart3 => 15;


        /// <summary>
        /// For a template such as "Show {0} on the map", TypeIndex is 1, so this part is "Show ",
        /// part 2 is the layer name and part 3 is " on the map". For a template that starts with
        /// "{0}", this part is the layer name itself.
        /// </summary>
        public string ToggleTextPart1
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null)
                {
                    var keyString = LanviTix.Languages.Localized.Presentation.Messagelayerbanner.ShowToggleContextLayerOnMap;
                    if (TypeIndex == 0)
                    {
                        // Only the part whose index matches the placeholder position carries the
                        // display name.
                        return GetTypeTranslation(layerId);
                    }
                    else
                    {
                        var splitArray = keyString.Split("{0}");
                        return splitArray.First();
                    }
                }
                else
                {
                    // With no layer id, all three parts are empty, so the banner shows no text.
                    return string.Empty;
                }
            }
        }

        public string ToggleTextPart2
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null)
                {
                    var keyString = LanviTix.Languages.Localized.Presentation.Messagelayerbanner.ShowToggleContextLayerOnMap;
                    if (TypeIndex == 1)
                    {
                        return GetTypeTranslation(layerId);
                    }
                    else
                    {
                        var splitArray = keyString.Split("{0}");
                        // When the name sits in part 1 (TypeIndex 0), the middle stays blank and
                        // part 3 carries the rest of the template. When the template ends with
                        // "{0}" (TypeIndex 2), splitting gives a trailing empty segment, so
                        // Skip(1).First() is empty.
                        return TypeIndex == 0 ? string.Empty : splitArray.Skip(1).First();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string ToggleTextPart3
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null)
                {
                    var keyString = LanviTix.Languages.Localized.Presentation.Messagelayerbanner.ShowToggleContextLayerOnMap;
                    if (TypeIndex == 2)
                    {
                        return GetTypeTranslation(layerId);
                    }
                    else
                    {
                        var splitArray = keyString.Split("{0}");
                        // Last takes the text after the final placeholder. For "Show {0} on the
                        // map" that is " on the map".
                        return splitArray.Last();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Places the placeholder at the start (0), the end (2) or the middle (1) of the template;
        /// -1 means no layer id. Example: for "Show {0}", of length 8, IndexOf gives 5, and 5 + 3
        /// equals 8, so the result is 2.
        /// </summary>
        private int TypeIndex
        {
            get
            {
                var container = MessageManager.CurrentAcmeMessageLogicContainerV3;
                var layerId = container?.BannerInfo?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null)
                {
                    var keyString = LanviTix.Languages.Localized.Presentation.Messagelayerbanner.ShowToggleContextLayerOnMap;
                    var typeIndex = keyString.IndexOf("{0}");
                    if (typeIndex == 0)
                    {
                        return 0;
                    }
                    else if (typeIndex + "{0}".Length == keyString.Length)
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Maps a layer id to its localized display name; null gives an empty string.
        /// </summary>
        private string GetTypeTranslation(AcmeLayerIdV3Type? type)
        {
            return type == null ? string.Empty : LayerDisplayName.For(type.Value);
        }

        /// <summary>
        /// Reads BannerInfo rather than the manager's container. It is false when there is no layer
        /// id, when the layer has no table entry, or when the layer is paid and the user is not
        /// entitled; otherwise it is the live setting read through PropGet.
        /// </summary>
        public bool ToggleIsOn
        {
            get
            {
                var container = BannerInfo;
                var layerId = container?.Top?.AcmeMessageV3?.LayerId;
                if (layerId != null)
                {
                    if (PropInfoDict.TryGetValue(layerId.Value, out var propInfo))
                    {
                        if (!propInfo.IsPayedLayer || IsEntitledUser)
                        {
                            return propInfo.PropGet();
                        }
                        else { return false; }
                    }
                    else { return false; }
                }

                return false;
            }
            set
            {
                // The comparison goes through the getter, which already reports false for a paid
                // layer the user cannot use. Setting false on such a layer is therefore ignored,
                // while setting true reaches the purchase branch.
                if (ToggleIsOn != value)
                {
                    var container = BannerInfo;
                    var layerId = container?.Top?.AcmeMessageV3?.LayerId;
                    if (layerId != null)
                    {
                        if (PropInfoDict.TryGetValue(layerId.Value, out var propInfo))
                        {
                            if (!propInfo.IsPayedLayer || IsEntitledUser)
                            {
                                // The setting's own PropertyChanged also reaches
                                // NotifyPropertyChanged_PropertyChanged, which raises ToggleIsOn a
                                // second time.
                                propInfo.PropSet(value);
                            }
                            else
                            {
                                // A layer's own purchase message takes precedence; otherwise the
                                // premium purchase page is opened in the Layers section.
                                var navigationMsg = (propInfo.PurchaseNavigationMessage ?? BladeNavigationMessage.Create<PremiumPurchasePage>(BladeSectionType.Layers));
                                Messenger?.Send(navigationMsg);
                            }
                            // In the purchase branch the setting is unchanged, so raising the
                            // notification makes a control that was switched on read false again
                            // and flip back.
                            this.RaisePropertyChanged(nameof(this.ToggleIsOn));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Built once in the constructor and never changed afterwards. A layer id missing here
        /// leaves the toggle off, and setting it does nothing.
        /// </summary>
        private Dictionary<AcmeLayerIdV3Type, AcmeLayerIdV3TypePropertyInfo> PropInfoDict { get; }

        /// <summary>
        /// Of the entries here, only hurricane_tracker is marked paid and carries a purchase
        /// message. Hail gets a custom entry, and the SPC outlook entries share a single flag and
        /// differ only by their config.
        /// </summary>
        private Dictionary<AcmeLayerIdV3Type, AcmeLayerIdV3TypePropertyInfo> GeneratePropInfoDict()
        {
            Dictionary<AcmeLayerIdV3Type, AcmeLayerIdV3TypePropertyInfo> Dict = new()
            {
                [AcmeLayerIdV3Type.road_weather] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsConusWeatherVisible)),
                [AcmeLayerIdV3Type.winds] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingWind)),
                [AcmeLayerIdV3Type.air_quality] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingAqi)),
                [AcmeLayerIdV3Type.temp_markers] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingTemperatures)),
                [AcmeLayerIdV3Type.clouds] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingClouds)),
                [AcmeLayerIdV3Type.weather_alerts] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingWarnings)),
                [AcmeLayerIdV3Type.hurricane_tracker] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingHurricanes), true, BladeNavigationMessage.Create<PremiumPurchasePage>(BladeSectionType.Layers)),
                [AcmeLayerIdV3Type.fronts] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingFronts)),
                [AcmeLayerIdV3Type.photos] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsPhotoShareOverlayEnabled)),
                [AcmeLayerIdV3Type.aviation] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.IsDisplayingAviationlayer)),
                [AcmeLayerIdV3Type.storm_chasers] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsVideoStormChasersEnabled)),
                [AcmeLayerIdV3Type.live_cameras] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsDiplayingStreamology2)),
                [AcmeLayerIdV3Type.earthquakes] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsDisplayingEarthquakes)),
                [AcmeLayerIdV3Type.power_outages] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsDisplayingPowerOutages)),
                [AcmeLayerIdV3Type.wildfires] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsDisplayingWildfires)),
                [AcmeLayerIdV3Type.droughts] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsDroughtsLayerEnabled)),
                [AcmeLayerIdV3Type.avalanche_dangers] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings,
                    nameof(ITectonicSettings.IsAvalancheLayerEnabled)),
                [AcmeLayerIdV3Type.spc_outlook_day_1_categorical] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 1,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Categorical,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_1_tornado] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 1,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Tornado,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_1_wind] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 1,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Wind,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_1_hail] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 1,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Hail,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_2_categorical] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 2,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Categorical,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_2_tornado] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 2,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Tornado,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_2_wind] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 2,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Wind,
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_2_hail] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 2,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Hail
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_3_categorical] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 3,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Categorical
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_3_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 3,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_4_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 4,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_5_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 5,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_6_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 6,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_7_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 7,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.spc_outlook_day_8_probabilistic] = GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(TectonicSettings, new SPCOutlookConfig()
                {
                    Day = 8,
                    Type = TectonicWinUI.Enums.SPCCatOutlooks.SpcType.Probabilistic
                }),
                [AcmeLayerIdV3Type.hail] = GenerateHailPropertyInfo(),
                [AcmeLayerIdV3Type.mesoscale_discussions] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.MesoscaleDiscussionsEnabled)),
                [AcmeLayerIdV3Type.meteorology_notes] = GenerateAcmeLayerIdV3TypePropertyInfoFrom(TectonicSettings, nameof(ITectonicSettings.MeteorologyNotesEnabled)),
            };

            return Dict;
        }

        /// <summary>
        /// Switching hail by hand also clears HailAutoActivatedUtc when it is set. PropName is
        /// IsDisplayingHail, so changes to that property refresh the toggle.
        /// </summary>
        private AcmeLayerIdV3TypePropertyInfo GenerateHailPropertyInfo()
        {
            return new(PropGet: () =>
            {
                return TectonicSettings.IsDisplayingHail;
            }, PropSet: (on) =>
            {
                TectonicSettings.IsDisplayingHail = on;
                // The check avoids writing, and so notifying, when the value is already empty.
                if (!string.IsNullOrEmpty(TectonicSettings.HailAutoActivatedUtc))
                {
                    TectonicSettings.HailAutoActivatedUtc = string.Empty;
                }
            }, NotifyPropertyChanged: TectonicSettings, PropName: nameof(TectonicSettings.IsDisplayingHail));
        }

        /// <summary>
        /// Binds a bool property by name through reflection on the object's runtime type. The
        /// property must exist there; otherwise GetProperty returns null, the next line throws, and
        /// so does the constructor.
        /// </summary>
        private AcmeLayerIdV3TypePropertyInfo GenerateAcmeLayerIdV3TypePropertyInfoFrom(INotifyPropertyChanged notifyPropertyChanged, string propName, bool isPayedLayer = false, BladeNavigationMessage? purchaseNavigationMessage = null)
        {
            var type = notifyPropertyChanged.GetType();
            var getterPropInfo = type.GetProperty(propName);
            // GetSetMethod and GetGetMethod return only public accessors. A missing one yields
            // null, which the delegates treat as a no-op setter or as a false value.
            var setInfo = getterPropInfo.GetSetMethod();
            var getInfo = getterPropInfo.GetGetMethod();
            Action<bool> Setter = (input) =>
            {
                setInfo?.Invoke(notifyPropertyChanged, [input]);
            };
            Func<bool> Getter = () =>
            {
                var res = getInfo?.Invoke(notifyPropertyChanged, null);
                // A null result reads as false. A non-bool result would make the cast throw when
                // the getter is called.
                return (bool?)res ?? false;
            };
            return new(PropGet: Getter, PropSet: Setter, NotifyPropertyChanged: notifyPropertyChanged, PropName: propName, isPayedLayer, purchaseNavigationMessage);
        }

        /// <summary>
        /// All SPC outlook entries share IsDisplayingSpcOutlookLayer and record which outlook is
        /// showing in LastSpcOutlookConfig. An entry reads on only when the flag is set and the
        /// stored config matches its own by SPCOutlookConfig.Equals, so selecting one outlook turns
        /// the others' toggles off.
        /// </summary>
        private AcmeLayerIdV3TypePropertyInfo GenerateAcmeLayerIdV3TypePropertyInfoForSPCOutlookFrom(INotifyPropertyChanged notifyPropertyChanged, SPCOutlookConfig sPCOutlookConfig, bool isPayedLayer = false, BladeNavigationMessage? purchaseNavigationMessage = null)
        {
            Action<bool> Setter = (input) =>
            {
                // The setter writes the flag first and then the config. It stores this entry's
                // config even when switching off.
                TectonicSettings.IsDisplayingSpcOutlookLayer = input;
                TectonicSettings.LastSpcOutlookConfig = sPCOutlookConfig;
            };
            Func<bool> Getter = () =>
            {
                return TectonicSettings.IsDisplayingSpcOutlookLayer && TectonicSettings.LastSpcOutlookConfig.Equals(sPCOutlookConfig);
            };
            // ExtraPropNames names LastSpcOutlookConfig so that a change of the selected outlook
            // also refreshes the toggle, not only a change of the flag.
            return new(PropGet: Getter, PropSet: Setter, NotifyPropertyChanged: notifyPropertyChanged, PropName: nameof(ITectonicSettings.IsDisplayingSpcOutlookLayer), isPayedLayer, purchaseNavigationMessage, ExtraPropNames: [nameof(ITectonicSettings.LastSpcOutlookConfig)]);
        }

        /// <summary>
        /// PropGet and PropSet wrap the setting. NotifyPropertyChanged is the object whose events
        /// are watched, and PropName plus ExtraPropNames are the property names that trigger a
        /// ToggleIsOn refresh. An omitted params argument gives an empty array.
        /// </summary>
        private record AcmeLayerIdV3TypePropertyInfo(Func<bool> PropGet, Action<bool> PropSet, INotifyPropertyChanged NotifyPropertyChanged, string PropName, bool IsPayedLayer = false, BladeNavigationMessage? PurchaseNavigationMessage = null, params string[]? ExtraPropNames);

        /// <summary>
        /// Every entry in the table uses TectonicSettings as its source, so this amounts to a
        /// single subscription on that object.
        /// </summary>
        private void SubscribeToReleatePropertyChanged()
        {
            var container = BannerInfo;
            var layerId = container?.Top?.AcmeMessageV3?.LayerId;
            if (layerId != null)
            {
                if (PropInfoDict.TryGetValue(layerId.Value, out var propInfo))
                {
                    // Removing the handler before adding it keeps repeated calls from stacking
                    // duplicate handlers on the same source.
                    propInfo.NotifyPropertyChanged.PropertyChanged -= NotifyPropertyChanged_PropertyChanged;
                    propInfo.NotifyPropertyChanged.PropertyChanged += NotifyPropertyChanged_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Looks up the layer again at event time from the current BannerInfo, so the filter
        /// follows whichever layer the banner shows now. Only the entry's main or extra property
        /// names raise ToggleIsOn.
        /// </summary>
        private void NotifyPropertyChanged_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            var container = BannerInfo;
            var layerId = container?.Top?.AcmeMessageV3?.LayerId;
            if (layerId != null)
            {
                if (PropInfoDict.TryGetValue(layerId.Value, out var propInfo))
                {
                    if (e.PropertyName == propInfo.PropName)
                    {
                        this.RaisePropertyChanged(nameof(this.ToggleIsOn));
                    }
                    else if (propInfo.ExtraPropNames?.Any((pn) => e.PropertyName == pn) == true)
                    {
                        this.RaisePropertyChanged(nameof(this.ToggleIsOn));
                    }
                }
            }
        }

        /// <summary>
        /// Asks the license service on every read; nothing is cached, and no change notification is
        /// raised when the tier changes.
        /// </summary>
        public bool IsEntitledUser => LicenseService.HasMinimumPaidTier();

        /// <summary>
        /// Backing fields for the style brushes. They are independent of banner state and are not
        /// part of OnPropertiesChanged.
        /// </summary>
        private Microsoft.UI.Xaml.Media.Brush? _messageBannerStyleBackground;
        private Microsoft.UI.Xaml.Media.Brush? _messageBannerStyleForeground;

        /// <summary>
        /// RaiseAndSetIfChanged notifies only when the new brush differs from the stored one.
        /// </summary>
        public Microsoft.UI.Xaml.Media.Brush? MessageBannerStyleBackground { get => _messageBannerStyleBackground; set => this.RaiseAndSetIfChanged(ref _messageBannerStyleBackground, value); }
        public Microsoft.UI.Xaml.Media.Brush? MessageBannerStyleForeground { get => _messageBannerStyleForeground; set => this.RaiseAndSetIfChanged(ref _messageBannerStyleForeground, value); }

    }
}
