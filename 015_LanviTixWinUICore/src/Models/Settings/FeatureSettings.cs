/*
 * Holds the app's feature flags as observable properties, each deserialized by Json.NET and
 * raising PropertyChanged through RaiseAndSetIfChanged only when its value changes. It arrives
 * nested under featureSettingOverrides in RemoteConfig. Properties without an explicit name use
 * the C# property name as the JSON key. Because null values are ignored, a key that is null or
 * missing keeps the backing field's initializer, so those initializers decide what a sparse
 * document turns on.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Settings;

public class FeatureSettings : ReactiveObject
{
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool AreV3MessagesActivated
    {
        get => _areV3MessagesActivated;
        set => this.RaiseAndSetIfChanged(ref _areV3MessagesActivated, value);
    }

    /// <summary>
    /// Defaults to true, so this stays on unless the config sends an explicit false;
    /// {"AreV3MessagesActivated": null} is skipped and the value remains true.
    /// </summary>
    private bool _areV3MessagesActivated = true;


    /// <summary>
    /// Going from false to true raises PropertyChanged for IsCameraStreamologyActivated, while
    /// assigning the same value again raises nothing.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsCameraStreamologyActivated
    {
        get => _isCameraStreamologyActivated;
        set => this.RaiseAndSetIfChanged(ref _isCameraStreamologyActivated, value);
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsGaleFeatureEnabled
    {
        get => _isGaleFeatureEnabled;
        set => this.RaiseAndSetIfChanged(ref _isGaleFeatureEnabled, value);
    }


    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsHailFeatureActivated
    {
        get => _isHailFeatureActivated;
        set => this.RaiseAndSetIfChanged(ref _isHailFeatureActivated, value);
    }

    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsMesoSectorsEnabled
    {
        get => _isMesoSectorsEnabled;
        set => this.RaiseAndSetIfChanged(ref _isMesoSectorsEnabled, value);
    }
    

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsNewSpcOutlookLayerActivated
    {
        get => _isNewSpcOutlookLayerActivated;
        set => this.RaiseAndSetIfChanged(ref _isNewSpcOutlookLayerActivated, value);
    }


    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsPubfinityEnabled
    {
        get => _isPubfinityEnabled;
        set => this.RaiseAndSetIfChanged(ref _isPubfinityEnabled, value);
    }

    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsWebhooksActivated
    {
        get => _isWebhooksActivated;
        set => this.RaiseAndSetIfChanged(ref _isWebhooksActivated, value);
    }


    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsPanelPlacementActivated
    {
        get => _isPanelPlacementActivated;
        set => this.RaiseAndSetIfChanged(ref _isPanelPlacementActivated, value);
    }


    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsPanelFloatingLookActivated
    {
        get => _isPanelFloatingLookActivated;
        set => this.RaiseAndSetIfChanged(ref _isPanelFloatingLookActivated, value);
    }

    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsYoutubeVideoV3Activated
    {
        get => _isYoutubeVideoV3Activated;
        set => this.RaiseAndSetIfChanged(ref _isYoutubeVideoV3Activated, value);
    }

    
    /// <summary>
    /// Read from the snake_case key streamology_camera; null until that object appears in the JSON.
    /// </summary>
    [JsonProperty(PropertyName = "streamology_camera", NullValueHandling = NullValueHandling.Ignore)]
    public StreamologyCamera Streamology_Camera
    {
        get => _streamologyCamera;
        set => this.RaiseAndSetIfChanged(ref _streamologyCamera, value);
    }
    
    
    /// <summary>
    /// Nested eclipse overlay settings, read from the Eclipse key; callers see null when the key is
    /// absent.
    /// </summary>
    [JsonProperty("Eclipse", NullValueHandling = NullValueHandling.Ignore)]
    public EclipseSettings Eclipse
    {
        get => _eclipse;
        set => this.RaiseAndSetIfChanged(ref _eclipse, value);
    }
    
    
    /// <summary>
    /// When the key is absent or null, it keeps the initial value of its backing field.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Streamology2AccessCode {
        get => _streamology2AccessCode;
        set => this.RaiseAndSetIfChanged(ref _streamology2AccessCode, value);
    }


    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public bool IsPhotoShareV3Activated
    {
        get => _isPhotoShareV3Activated;
        set => this.RaiseAndSetIfChanged(ref _isPhotoShareV3Activated, value);
    }


    /// <summary>
    /// The explicit name matches the property name, so the key is the same as it would be without
    /// it.
    /// </summary>
    [JsonProperty("IsMesoscaleDiscussionsActivated", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsMesoscaleDiscussionsActivated
    {
        get => _isMesoscaleDiscussionsActivated;
        set => this.RaiseAndSetIfChanged(ref _isMesoscaleDiscussionsActivated, value);
    }


    [JsonProperty("IsMeteorologyNotesActivated", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsMeteorologyNotesActivated
    {
        get => _isMeteorologyNotesActivated;
        set => this.RaiseAndSetIfChanged(ref _isMeteorologyNotesActivated, value);
    }
    
    [JsonProperty("IsPluginsActivated", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsPluginsActivated
    {
        get => _isPluginsActivated;
        set => this.RaiseAndSetIfChanged(ref _isPluginsActivated, value);
    }

    [JsonProperty("IsVerticalSliceActivated", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsVerticalSliceActivated
    {
        get => _isVerticalSliceActivated;
        set => this.RaiseAndSetIfChanged(ref _isVerticalSliceActivated, value);
    }

    /// <summary>
    /// Flags without an initializer default to false, so each of these is off until the config sets
    /// it to true.
    /// </summary>
    private bool _isCameraStreamologyActivated;
    private bool _isGaleFeatureEnabled;
    private bool _isHailFeatureActivated;
    private bool _isMesoSectorsEnabled;
    private bool _isNewSpcOutlookLayerActivated;
    /// <summary>
    /// Unlike its neighbours this one starts true, as do the four flags initialized to true just
    /// below.
    /// </summary>
    private bool _isPubfinityEnabled = true;
    private bool _isWebhooksActivated;
    private bool _isPanelPlacementActivated;
    private bool _isPanelFloatingLookActivated;
    private bool _isYoutubeVideoV3Activated;
    private bool _isPhotoShareV3Activated;
    private bool _isMesoscaleDiscussionsActivated = true;
    private bool _isMeteorologyNotesActivated = true;
    private bool _isPluginsActivated = true;
    private bool _isVerticalSliceActivated = true;
    private StreamologyCamera _streamologyCamera;
    private EclipseSettings _eclipse;
    private string _streamology2AccessCode = "YOUR_STREAMOLOGY_ACCESS_CODE";


    /// <summary>
    /// Serialized as IsLiveVideoChatActivated but stored in _isYoutubeLiveVideosActivated, which is
    /// declared after the other fields and starts false.
    /// </summary>
    [JsonProperty("IsLiveVideoChatActivated", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsLiveVideoChatActivated
    {
        get => _isYoutubeLiveVideosActivated;
        set => this.RaiseAndSetIfChanged(ref _isYoutubeLiveVideosActivated, value);
    }

    private bool _isYoutubeLiveVideosActivated;


}
