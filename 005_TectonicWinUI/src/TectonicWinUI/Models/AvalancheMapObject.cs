using System.Diagnostics;
using System.Globalization;
using Acme.Core;
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Core.UIElements;
using Newtonsoft.Json;
using ReactiveUI;

namespace TectonicWinUI.Models;

/// <summary>
/// Reactive map model for one avalanche advisory. Every setter that uses RaiseAndSetIfChanged
/// notifies only when the new value differs from the stored one.
/// </summary>
public class AvalancheMapObject :  ReactiveObject, IMapObjectV2
{
    /// <summary>
    /// Builds a minimal <see cref="AvalancheMapObject"/> from a toast/foreground
    /// activation payload.
    /// </summary>
    public static AvalancheMapObject? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer stringResourceObtainer)
    {
        // Any failure is logged and turns into a null result, so callers must handle null rather
        // than an exception.
        try
        {
            // The lowercase two-letter code is the same key form IsAvailableInRequestedLanguage
            // looks up, so the entries added below make that property true for the current
            // culture.
            string languageKey = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
            string title = payload.Title ?? string.Empty;
            string body = payload.Text ?? string.Empty;

            // Descriptions has no initializer, so it gets a fresh dictionary here before the
            // indexer writes below.
            var model = new AvalancheMapObject
            {
                Name = title,
                DetailsUrl = payload.DetailsUrl ?? string.Empty,
                Id = payload.DetailsId ?? string.Empty,
                DefaultLanguage = "en",
                Descriptions = new JsonPropertiesDictionary(),
                IsTest = payload.IsTestToast,
            };

            // The title is stored under "en" and under the current language. When the culture is
            // already English, only the single "en" entry exists.
            model.Headlines["en"] = title;
            if (languageKey != "en") model.Headlines[languageKey] = title;

            // The body goes into Descriptions the same way, using the same two keys as the
            // headlines.
            model.Descriptions["en"] = body;
            if (languageKey != "en") model.Descriptions[languageKey] = body;

            return model;
        }
        catch (Exception ex)
        {
            LoggingExtensions._logger?.LogException(ex);
            return null;
        }
    }

    // ====================================================================
    // Fields that are only available after Details button click, to prevent
    // excessive network activity.
    // ====================================================================
    public async Task FillFetchDetailsAsync(AvalancheMapObject model, IAvalancheService avalancheService, ILanviTixLogger logger)
    {
        // Test payloads return before any service call, so AreFieldsRetrievedFromAvalancheService
        // stays false for them.
        if (model.IsTestToast) return;

        try
        {
            // This works on the model argument, not on this instance. The fetch is keyed by its
            // Id, which is empty when the payload had no DetailsId.
            var service = await avalancheService.GetAvalancheAsync(model.Id);
            if (service.HttpStatusCode.IsSuccessCode() && service.Model is not null)
            {
                // If the response has no Properties, Descriptions becomes null here and replaces
                // any text taken from the push payload.
                model.Descriptions = service.Model.Properties?.Descriptions;
                model.BoundingBox = service.Model.BoundingBox;
                model.Geometry = service.Model.Geometry;
            }

            // This is set after any call that completes, including ones with a non-success status,
            // where nothing above is copied. The flag marks that an attempt finished, not that the
            // details were filled.
            model.AreFieldsRetrievedFromAvalancheService = true;
        }
        catch (Exception ex)
        {
            // Because the flag is not set on an exception, a later call will try the fetch again.
            logger.LogException(ex);
            if (Debugger.IsAttached) Debugger.Break();
        }
    }

    // Detects test payloads by scanning the resolved fields.
    public bool IsTestToast => TestPayloadDetector.LooksLikeTest(DetailsUrl, Name, Id, Tag, CenterUrl);

    /// <summary>
    /// This is a fixed localized header and does not depend on Name or Headlines.
    /// </summary>
    public string Header => Localized.Tectonic.Avalanchemapobject.Header;
    /// <summary>
    /// A new white rectangle element is built on each read, so the same instance is never shared
    /// between map placements.
    /// </summary>
    public UIElement UiElement => new MapObjectRect(Windows.UI.Color.FromArgb(255, 255, 255, 255));
    /// <summary>
    /// The culture is read on each access, so the result follows culture changes made after
    /// loading.
    /// </summary>
    public bool IsAvailableInRequestedLanguage => Headlines.ContainsKey(CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower());

    // ===========================================================
    // Boilerplate
    // ===========================================================

    #region Boilerplate

    private int _mBegin;
    private string _mCenterId = "";
    private string _mCenterUrl = "";
    private string _mColor = "";
    private string _mDanger = "";
    private string _mDetailsUrl = "";
    private int _mEnd;
    /// <summary>
    /// This starts non-null so that CreateFromPushNotify can index into Headlines without creating
    /// it first.
    /// </summary>
    private JsonPropertiesDictionary _mHeadlines = new JsonPropertiesDictionary();
    private string _mId = "";
    /// <summary>
    /// This matches the "en" fallback written by CreateFromPushNotify.
    /// </summary>
    private string _mDefaultLanguage = "en";
    private string _mName = "";
    private string _mStrokeoutline = "";
    private int _mStrokeoutlinewidth;
    private string _mStrokeColor = "";
    private string _mTagId = "";
    private string _mTectonicDedupId = "";
    private float _mTectonicDisplayedOpacity;
    private string _mTectonicFeatureId = "";
    private bool _mIsHoverableButNotReally;
    private string _mTectonicObjectType = "";
    private long _mTectonicFillColorParsed;
    private long _mTectonicStrokeOutlineColorParsed;
    private int _mTectonicStrokeOutlineWidthParsed;
    private long _mTectonicStrokeColorParsed;
    private bool _mTectonicTappable;

    /// <summary>Time of start of validity, seconds since epoch</summary>
    [JsonProperty("begin", NullValueHandling = NullValueHandling.Ignore)]
    public int Begin
    {
        get => _mBegin;
        set => this.RaiseAndSetIfChanged(ref _mBegin, value);
    }

    /// <summary>Usually avalanche region code, but in the case of test, may be weird</summary>
    [JsonProperty("center", NullValueHandling = NullValueHandling.Ignore)]
    public string CenterId
    {
        get => _mCenterId;
        set => this.RaiseAndSetIfChanged(ref _mCenterId, value);
    }

    /// <summary>Link to specific avalanche center's website</summary>
    [JsonProperty("center_link", NullValueHandling = NullValueHandling.Ignore)]
    public string CenterUrl
    {
        get => _mCenterUrl;
        set => this.RaiseAndSetIfChanged(ref _mCenterUrl, value);
    }

    /// <summary>Sometimes provided, color of the "below danger level" line on dangers table</summary>
    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public string Color
    {
        get => _mColor;
        set => this.RaiseAndSetIfChanged(ref _mColor, value);
    }

    /// <summary>Danger level, varies</summary>
    [JsonProperty("danger", NullValueHandling = NullValueHandling.Ignore)]
    public string Danger
    {
        get => _mDanger;
        set => this.RaiseAndSetIfChanged(ref _mDanger, value);
    }

    /// <summary>Link to a web app finder</summary>
    [JsonProperty("details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string DetailsUrl
    {
        get => _mDetailsUrl;
        set => this.RaiseAndSetIfChanged(ref _mDetailsUrl, value);
    }

    /// <summary>Time of end of validity, seconds since epoch</summary>
    [JsonProperty("end", NullValueHandling = NullValueHandling.Ignore)]
    public int End
    {
        get => _mEnd;
        set => this.RaiseAndSetIfChanged(ref _mEnd, value);
    }

    /// <summary>Headlines with language names as keys</summary>
    [JsonProperty("headlines", NullValueHandling = NullValueHandling.Ignore)]
    public JsonPropertiesDictionary Headlines
    {
        get => _mHeadlines;
        set => this.RaiseAndSetIfChanged(ref _mHeadlines, value);
    }

    /// <summary>"advisory/{region_id}/{date}", matching GeoJSON id</summary>
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string Id
    {
        get => _mId;
        set => this.RaiseAndSetIfChanged(ref _mId, value);
    }

    /// <summary>Default language, "en" unless provided.</summary>
    [JsonProperty("lang_default", NullValueHandling = NullValueHandling.Ignore)]
    public string DefaultLanguage
    {
        get => _mDefaultLanguage;
        set => this.RaiseAndSetIfChanged(ref _mDefaultLanguage, value);
    }

    /// <summary>Banner for region, varies depending on area</summary>
    [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
    public string Name
    {
        get => _mName;
        set => this.RaiseAndSetIfChanged(ref _mName, value);
    }

    /// <summary>Sometimes provided, stroke color, will want to slightly offset with translation/translucency</summary>
    [JsonProperty("strokeoutline", NullValueHandling = NullValueHandling.Ignore)]
    public string StrokeOutlineColor
    {
        get => _mStrokeoutline;
        set => this.RaiseAndSetIfChanged(ref _mStrokeoutline, value);
    }

    /// <summary>Width of slightly offset stroke</summary>
    [JsonProperty("strokeoutlinewidth", NullValueHandling = NullValueHandling.Ignore)]
    public int StrokeOutlineWidth
    {
        get => _mStrokeoutlinewidth;
        set => this.RaiseAndSetIfChanged(ref _mStrokeoutlinewidth, value);
    }

    /// <summary>Intended to be regular fill stroke, will want height maybe 3 pixels</summary>
    [JsonProperty("strokeColor", NullValueHandling = NullValueHandling.Ignore)]
    public string StrokeColor
    {
        get => _mStrokeColor;
        set => this.RaiseAndSetIfChanged(ref _mStrokeColor, value);
    }

    /// <summary>Undocumented foreign property for UI tests and pushes intended to generate an avalanche overlay</summary>
    [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
    public string Tag
    {
        get => _mTagId;
        set => this.RaiseAndSetIfChanged(ref _mTagId, value);
    }

    /// <summary>
    /// Dedup identifier used by Tectonic.
    /// </summary>
    [JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
    public string TectonicDedupId
    {
        get => _mTectonicDedupId;
        set => this.RaiseAndSetIfChanged(ref _mTectonicDedupId, value);
    }

    /// <summary>
    /// Alpha value that will adjust Map UIElement during show/hide feature animation
    /// </summary>
    [JsonProperty("tectonic_displayed_opacity", NullValueHandling = NullValueHandling.Ignore)]
    public float DisplayedOpacity
    {
        get => _mTectonicDisplayedOpacity;
        set => this.RaiseAndSetIfChanged(ref _mTectonicDisplayedOpacity, value);
    }

    /// <summary>
    /// Copy of the GeoJSON feature's ID.
    /// </summary>
    [JsonProperty("tectonic_geojson_feature_id", NullValueHandling = NullValueHandling.Ignore)]
    public string TectonicFeatureId
    {
        get => _mTectonicFeatureId;
        set => this.RaiseAndSetIfChanged(ref _mTectonicFeatureId, value);
    }

    /// <summary>
    /// Not-really-hoverable off-road features may disallow hovering.
    /// </summary>
    [JsonProperty("tectonic_hoverable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsHoverableButNotReally
    {
        get => _mIsHoverableButNotReally;
        set => this.RaiseAndSetIfChanged(ref _mIsHoverableButNotReally, value);
    }

    /// <summary>
    /// Determines UI elements used in platform implementations
    /// </summary>
    [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
    public string TectonicObjectType
    {
        get => _mTectonicObjectType;
        set => this.RaiseAndSetIfChanged(ref _mTectonicObjectType, value);
    }

    /// <summary>
    /// Parsed fill color value from <see cref="Color"/>.
    /// </summary>
    [JsonProperty("tectonic_parsed_fill_color", NullValueHandling = NullValueHandling.Ignore)]
    public long FillColorParsed
    {
        get => _mTectonicFillColorParsed;
        set => this.RaiseAndSetIfChanged(ref _mTectonicFillColorParsed, value);
    }

    /// <summary>
    /// Parsed stroke outline color value from <see cref="StrokeOutlineColor"/>.
    /// </summary>
    [JsonProperty("tectonic_parsed_outline_color", NullValueHandling = NullValueHandling.Ignore)]
    public long OutlineColorParsed
    {
        get => _mTectonicStrokeOutlineColorParsed;
        set => this.RaiseAndSetIfChanged(ref _mTectonicStrokeOutlineColorParsed, value);
    }

    /// <summary>
    /// Parsed width from <see cref="StrokeOutlineWidth"/>.
    /// </summary>
    [JsonProperty("tectonic_parsed_outline_width", NullValueHandling = NullValueHandling.Ignore)]
    public int OutlineWidthParsed
    {
        get => _mTectonicStrokeOutlineWidthParsed;
        set => this.RaiseAndSetIfChanged(ref _mTectonicStrokeOutlineWidthParsed, value);
    }

    /// <summary>
    /// Parsed stroke color value from <see cref="StrokeColor"/>.
    /// </summary>
    [JsonProperty("tectonic_parsed_stroke_color", NullValueHandling = NullValueHandling.Ignore)]
    public long StrokeColorParsed
    {
        get => _mTectonicStrokeColorParsed;
        set => this.RaiseAndSetIfChanged(ref _mTectonicStrokeColorParsed, value);
    }

    /// <summary>
    /// Features that are not tappable will only respond to hold gesture
    /// </summary>
    [JsonProperty("tectonic_tappable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsTappable
    {
        get => _mTectonicTappable;
        set => this.RaiseAndSetIfChanged(ref _mTectonicTappable, value);
    }
    /// <summary>
    /// Descriptions with language names as keys
    /// </summary>
    public JsonPropertiesDictionary Descriptions { get; set; }

    //Example: [ -60, 40, -106, 44 ]
    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public double[]? BoundingBox { get; set; }

    /// <summary>
    /// This is filled only by FillFetchDetailsAsync after a successful response, or by the feed
    /// JSON.
    /// </summary>
    [JsonProperty("geometry", NullValueHandling = NullValueHandling.Ignore)]
    public AvalancheGeometry? Geometry { get; set; }

    /// <summary>
    /// Schema of the avalanche details response
    /// </summary>
    protected class DownloadedData : ReactiveObject
    {
        public Properties properties
        {
            get => _mProperties;
            set => this.RaiseAndSetIfChanged(ref _mProperties, value);
        }

        /// <summary>
        /// This is initialized so the properties getter is non-null until something assigns null.
        /// </summary>
        private Properties _mProperties = new();

        public class Properties
        {
            [JsonProperty(PropertyName = "descriptions", NullValueHandling = NullValueHandling.Ignore)]
            public JsonPropertiesDictionary Descriptions { get; set; } = new();
        }
    }
    #endregion

    /// <summary>
    /// IsTest copies the payload flag given at creation, while IsTestToast is recomputed from the
    /// string fields on each read, so the two can disagree.
    /// </summary>
    public bool IsTest { get; set; }
    public bool AreFieldsRetrievedFromAvalancheService { get; set; }
}
