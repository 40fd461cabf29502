/*
 * Turns a list of layer ids and an optional map tile type into writes on the scene settings. A
 * lookup table built once in the constructor pairs each known id with an applicability check and a
 * setter that switches that layer on. Resolve filters the requested ids through the table, keeps
 * at most one SPC outlook, and drops a map type that is already active. ApplyLayers and
 * ApplyMapType then run the setters and store the tile type. Every write here turns something on
 * or replaces a value; nothing switches a layer off.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Settings;
using TectonicWinUI.Classes.SPCCatOutlooks;
using TectonicWinUI.Enums.SPCCatOutlooks;

namespace LanviTix.WinUI.Presentation.Utility;

/// <summary>
/// Chokepoint that translates a <see cref="MapConfig"/>'s layer + map-type values into
/// the existing scene settings.
///
/// Two supported entry points:
///   - Split:   <see cref="Resolve"/> pure planner, then <see cref="ApplyLayers"/> /
///              <see cref="ApplyMapType"/> for callers that stage the two halves separately.
///   - Combined: <see cref="Apply"/> calls both halves back-to-back for callers
///              that do not need to stage per-layer events between them.
/// </summary>
public sealed class MapConfigActivation {
    private readonly IClientSettings _clientSettings;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly ILicenseService _licenseService;
    /// <summary>
    /// Keyed by layer id; ids with no entry are skipped silently by both Resolve and ApplyLayers.
    /// </summary>
    private readonly Dictionary<AcmeLayerIdV3Type, LayerEntry> _entries;

    public MapConfigActivation(IClientSettings clientSettings, ITectonicSettings tectonicSettings, ILicenseService licenseService) {
        _clientSettings = clientSettings;
        _tectonicSettings = tectonicSettings;
        _licenseService = licenseService;
        // The table is built once, but its checks read client settings and the license each time
        // they run, so a plan reflects the state at the moment Resolve is called.
        _entries = BuildEntries();
    }

    /// <summary>
    /// Queries the license service on every access; the result is not cached.
    /// </summary>
    private bool IsPremium => _licenseService.IsLicenseValid(LicenseLevelType.Premium);

    /// <summary>
    /// Pure planner: which ids would the scene actually turn on, and which
    /// map-type would override what's currently active. Does not mutate
    /// any settings.
    /// </summary>
    public MapConfigActivationPlan Resolve(IReadOnlyList<AcmeLayerIdV3Type> layers, MapTileTypeEnum? mapType) {
        var applied = new List<AcmeLayerIdV3Type>();
        var spcLocked = false;

        foreach (var id in layers) {
            // Input order is preserved and duplicate non-SPC ids are kept, so a repeated id
            // appears twice in the plan and its setter runs twice.
            if (!_entries.TryGetValue(id, out var entry) || !entry.IsApplicable()) {
                continue;
            }
            if (entry.IsSpcOutlook) {
                // Only one SPC outlook should be on at a time. Keep the first
                // applicable SPC id and skip the rest.
                if (spcLocked) {
                    continue;
                }
                // Every SPC entry shares the same check, so either all SPC ids are dropped or the
                // first one in the list wins; for example [spc_outlook_day_2_hail, winds,
                // spc_outlook_day_1_tornado] gives [spc_outlook_day_2_hail, winds].
                spcLocked = true;
            }
            applied.Add(id);
        }

        MapTileTypeEnum? appliedMapType = null;
        // The stored tile type is an int, so it is cast for comparison; if the settings already
        // hold the requested type, or no type was requested, the plan carries null and
        // ApplyMapType writes nothing.
        if (mapType.HasValue && mapType.Value != (MapTileTypeEnum)_tectonicSettings.MapTileType) {
            appliedMapType = mapType.Value;
        }

        // An empty layers list gives a plan with no layers, which still may carry a map type.
        return new MapConfigActivationPlan(applied, appliedMapType);
    }

    /// <summary>
    /// Drives only the per-layer setters of <see cref="Apply"/> using an
    /// already-resolved plan. The map-type half is not touched here —
    /// call <see cref="ApplyMapType"/> afterwards.
    /// </summary>
    public void ApplyLayers(MapConfigActivationPlan plan) {
        foreach (var layerId in plan.Layers) {
            // Applicability is not checked again here; the setters run for whatever ids the plan
            // holds, so a plan not produced by Resolve can switch on layers whose checks would
            // fail.
            if (_entries.TryGetValue(layerId, out var entry)) {
                entry.Apply();
            }
        }
    }

    /// <summary>
    /// Map-type half of <see cref="Apply"/>, exposed so it can be run separately.
    /// </summary>
    public void ApplyMapType(MapConfigActivationPlan plan) {
        if (plan.MapType.HasValue) {
            // Cast back to int to match the storage type that Resolve compares against.
            _tectonicSettings.MapTileType = (int)plan.MapType.Value;
        }
    }

    /// <summary>
    /// Combined entry point — calls <see cref="ApplyLayers"/> and
    /// <see cref="ApplyMapType"/> back-to-back.
    /// </summary>
    public void Apply(MapConfigActivationPlan plan) {
        // Layers are written before the map type, the same order a caller staging the two halves
        // would follow.
        ApplyLayers(plan);
        ApplyMapType(plan);
    }

    private Dictionary<AcmeLayerIdV3Type, LayerEntry> BuildEntries() => new() {
        [AcmeLayerIdV3Type.road_weather]              = new(AlwaysApplicable, ApplyRoadWeather),
        [AcmeLayerIdV3Type.winds]                 = Simple(() => _tectonicSettings.IsDisplayingWind = true),
        [AcmeLayerIdV3Type.air_quality]                  = Simple(() => _tectonicSettings.IsDisplayingAqi = true),
        [AcmeLayerIdV3Type.temp_markers]          = Simple(() => _tectonicSettings.IsDisplayingTemperatures = true),
        [AcmeLayerIdV3Type.clouds]                   = Simple(() => _tectonicSettings.IsDisplayingClouds = true),
        [AcmeLayerIdV3Type.weather_alerts]                 = Simple(() => _tectonicSettings.IsDisplayingWarnings = true),
        [AcmeLayerIdV3Type.hurricane_tracker]               = new(() => IsPremium, () => _tectonicSettings.IsDisplayingHurricanes = true),
        [AcmeLayerIdV3Type.fronts]                   = Simple(() => _tectonicSettings.IsDisplayingFronts = true),
        [AcmeLayerIdV3Type.photos]               = Simple(() => _tectonicSettings.IsPhotoShareOverlayEnabled = true),
        [AcmeLayerIdV3Type.aviation]                 = Simple(() => _tectonicSettings.IsDisplayingAviationlayer = true),
        [AcmeLayerIdV3Type.storm_chasers]                   = Simple(() => _tectonicSettings.IsVideoStormChasersEnabled = true),
        [AcmeLayerIdV3Type.live_cameras]              = Simple(() => _tectonicSettings.IsDiplayingStreamology2 = true),
        [AcmeLayerIdV3Type.earthquakes]              = Simple(() => _tectonicSettings.IsDisplayingEarthquakes = true),
        [AcmeLayerIdV3Type.power_outages]             = Simple(() => _tectonicSettings.IsDisplayingPowerOutages = true),
        [AcmeLayerIdV3Type.wildfires]                = Simple(() => _tectonicSettings.IsDisplayingWildfires = true),
        [AcmeLayerIdV3Type.droughts]                 = Simple(() => _tectonicSettings.IsDroughtsLayerEnabled = true),
        [AcmeLayerIdV3Type.avalanche_dangers]          = Simple(() => _tectonicSettings.IsAvalancheLayerEnabled = true),
        [AcmeLayerIdV3Type.hail]              = new(() => _clientSettings.IsHailFeatureActivated, () => _tectonicSettings.IsDisplayingHail = true),
        [AcmeLayerIdV3Type.mesoscale_discussions]                      = new(() => _clientSettings.IsMesoscaleDiscussionsActivated, () => _tectonicSettings.MesoscaleDiscussionsEnabled = true),
        [AcmeLayerIdV3Type.meteorology_notes]                    = new(() => _clientSettings.IsMeteorologyNotesActivated, () => _tectonicSettings.MeteorologyNotesEnabled = true),

        // SPC outlooks
        [AcmeLayerIdV3Type.spc_outlook_day_1_categorical] = Spc(SpcType.Categorical, 1),
        [AcmeLayerIdV3Type.spc_outlook_day_1_hail]            = Spc(SpcType.Hail, 1),
        [AcmeLayerIdV3Type.spc_outlook_day_1_tornado]               = Spc(SpcType.Tornado, 1),
        [AcmeLayerIdV3Type.spc_outlook_day_1_wind]                  = Spc(SpcType.Wind, 1),
        [AcmeLayerIdV3Type.spc_outlook_day_2_categorical] = Spc(SpcType.Categorical, 2),
        [AcmeLayerIdV3Type.spc_outlook_day_2_hail]            = Spc(SpcType.Hail, 2),
        [AcmeLayerIdV3Type.spc_outlook_day_2_tornado]               = Spc(SpcType.Tornado, 2),
        [AcmeLayerIdV3Type.spc_outlook_day_2_wind]                  = Spc(SpcType.Wind, 2),
        [AcmeLayerIdV3Type.spc_outlook_day_3_categorical] = Spc(SpcType.Categorical, 3),
        [AcmeLayerIdV3Type.spc_outlook_day_3_probabilistic]                      = Spc(SpcType.Probabilistic, 3),
        [AcmeLayerIdV3Type.spc_outlook_day_4_probabilistic]                      = Spc(SpcType.Probabilistic, 4),
        [AcmeLayerIdV3Type.spc_outlook_day_5_probabilistic]                      = Spc(SpcType.Probabilistic, 5),
        [AcmeLayerIdV3Type.spc_outlook_day_6_probabilistic]                      = Spc(SpcType.Probabilistic, 6),
        [AcmeLayerIdV3Type.spc_outlook_day_7_probabilistic]                      = Spc(SpcType.Probabilistic, 7),
        [AcmeLayerIdV3Type.spc_outlook_day_8_probabilistic]                      = Spc(SpcType.Probabilistic, 8),
    };

    /// <summary>
    /// Check used for entries that have no feature flag or license gate.
    /// </summary>
    private static bool AlwaysApplicable() => true;
    /// <summary>
    /// Wraps a setter with the always-true check and no SPC flag.
    /// </summary>
    private static LayerEntry Simple(System.Action apply) => new(AlwaysApplicable, apply);

    /// <summary>
    /// All SPC outlook entries share one feature flag and carry the SPC flag that Resolve uses to
    /// let only one through.
    /// </summary>
    private LayerEntry Spc(SpcType type, int day) => new(
        isApplicable: () => _clientSettings.IsNewSpcOutlookLayerActivated,
        apply:        () => {
            _tectonicSettings.IsDisplayingSpcOutlookLayer = true;
            // Records which outlook kind and day to show; because Resolve keeps a single SPC id,
            // this is written at most once per plan from Resolve.
            _tectonicSettings.LastSpcOutlookConfig = new SPCOutlookConfig(type, day);
        },
        isSpcOutlook: true);

    /// <summary>
    /// Road weather is always applicable; the license only decides whether the radius restriction
    /// is set.
    /// </summary>
    private void ApplyRoadWeather() {
        _tectonicSettings.IsConusWeatherVisible = true;
        if (!IsPremium) {
            // For premium users the flag is left as it is rather than cleared, so a restriction
            // set earlier stays in place.
            _tectonicSettings.IsConusWeatherRadiusRestricted = true;
        }
    }

    /// <summary>
    /// Holds the check that Resolve runs, the setter that ApplyLayers runs, and whether the entry
    /// takes part in the one-SPC-outlook rule.
    /// </summary>
    private sealed class LayerEntry {
        public LayerEntry(System.Func<bool> isApplicable, System.Action apply, bool isSpcOutlook = false) {
            IsApplicable = isApplicable;
            Apply = apply;
            IsSpcOutlook = isSpcOutlook;
        }

        public System.Func<bool> IsApplicable { get; }
        public System.Action Apply { get; }
        public bool IsSpcOutlook { get; }
    }
}
