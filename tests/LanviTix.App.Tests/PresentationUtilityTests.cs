/*
 * Tests MapConfigActivation and MapConfigConfirmFlow. Resolve turns a map link's layer list and
 * base map into a plan, and Apply writes that plan into the map and client settings. The flow
 * takes the user through accepting the plan's layers first and then its map type. Build supplies
 * licence validity, the new SPC outlook flag and the current tile type through stubs. The tests
 * read what was written back from the map settings' value dictionary.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Utility;
using LanviTix.WinUI.Presentation.ViewModels.MapConfigConfirm;
using TectonicWinUI.Classes.SPCCatOutlooks;
using TectonicWinUI.Enums.SPCCatOutlooks;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>019 Utility: a map link's layers and base map turned into settings (MapConfigActivation).</summary>
public class PresentationUtilityTests
{
    /// <summary>
    /// This returns the map settings' backing dictionary along with the activation, so tests can
    /// check which keys Apply wrote and which it left untouched.
    /// </summary>
    static (MapConfigActivation Activation, Dictionary<string, object?> Map) Build(bool premium, bool newSpc, MapTileTypeEnum current)
    {
        var map = Stub<ITectonicSettings>.With(("MapTileType", (int)current));
        var client = Stub<IClientSettings>.With(("IsNewSpcOutlookLayerActivated", newSpc));
        var licence = Stub<ILicenseService>.With(("IsLicenseValid", premium));
        return (new MapConfigActivation(client, map, licence), Stub<ITectonicSettings>.Get(map).Values);
    }

    [Fact]
    public void FreeUser_FirstSpcOutlookWins_HurricanesNeedPremium_RoadWeatherRestricted_SameMapTypeNotWritten()
    {
        var (activation, map) = Build(premium: false, newSpc: true, MapTileTypeEnum.Daylight);
        // For a free user with the new SPC layer on, the day-2 tornado outlook is kept as the
        // first SPC entry and the later day-1 hail is dropped. The hurricane tracker is dropped,
        // and road weather is kept.
        var plan = activation.Resolve([AcmeLayerIdV3Type.spc_outlook_day_2_tornado, AcmeLayerIdV3Type.hurricane_tracker,
            AcmeLayerIdV3Type.spc_outlook_day_1_hail, AcmeLayerIdV3Type.road_weather], MapTileTypeEnum.Daylight);

        Assert.Equal([AcmeLayerIdV3Type.spc_outlook_day_2_tornado, AcmeLayerIdV3Type.road_weather], plan.Layers);
        // The requested base map equals the current Daylight, so the plan carries no map type.
        Assert.False(plan.HasMapType);
        // The seeded MapTileType key is removed so the final assertion proves Apply did not write
        // one.
        map.Remove("MapTileType");
        activation.Apply(plan);
        // The kept layer spc_outlook_day_2_tornado becomes SPCOutlookConfig(Tornado, 2).
        Assert.Equal(new SPCOutlookConfig(SpcType.Tornado, 2), map["LastSpcOutlookConfig"]);
        Assert.Equal(true, map["IsConusWeatherRadiusRestricted"]);
        Assert.False(map.ContainsKey("IsDisplayingHurricanes"));
        Assert.False(map.ContainsKey("MapTileType"));
    }

    [Fact]
    public void PremiumUser_SpcSkippedWhenFeatureOff_NewMapTypeWritten()
    {
        var (activation, map) = Build(premium: true, newSpc: false, MapTileTypeEnum.Daylight);
        // For a premium user with the SPC feature off, hail is skipped while hurricanes and road
        // weather stay. VFR differs from Daylight, so a map type is included.
        var plan = activation.Resolve([AcmeLayerIdV3Type.spc_outlook_day_1_hail, AcmeLayerIdV3Type.hurricane_tracker, AcmeLayerIdV3Type.road_weather], MapTileTypeEnum.VFR);

        Assert.Equal([AcmeLayerIdV3Type.hurricane_tracker, AcmeLayerIdV3Type.road_weather], plan.Layers);
        activation.Apply(plan);
        Assert.Equal(true, map["IsDisplayingHurricanes"]);
        // A premium plan's road weather writes no radius restriction.
        Assert.False(map.ContainsKey("IsConusWeatherRadiusRestricted"));
        Assert.Equal((int)MapTileTypeEnum.VFR, map["MapTileType"]);
    }

    [Fact]
    public void Confirm_flow_asks_layers_then_map_type_applies_only_what_is_accepted_and_a_decline_ends_it()
    {
        var (activation, map) = Build(premium: true, newSpc: true, MapTileTypeEnum.Daylight);
        var flow = new MapConfigConfirmFlow(activation.Resolve([AcmeLayerIdV3Type.hurricane_tracker], MapTileTypeEnum.VFR), activation);
        Assert.True(flow.Start());
        Assert.Equal((MapConfigConfirmStep.Layers, MapConfigConfirmFlow.NotNowText), (flow.CurrentStep, flow.DeclineText));

        flow.Accept();
        Assert.Equal(true, map["IsDisplayingHurricanes"]);
        Assert.Equal((MapConfigConfirmStep.MapType, MapConfigConfirmFlow.SkipText), (flow.CurrentStep, flow.DeclineText));
        // Declining at the map-type step ends the flow and leaves MapTileType at Daylight.
        flow.Decline();
        Assert.False(flow.IsActive);
        Assert.Equal((int)MapTileTypeEnum.Daylight, map["MapTileType"]);

        // With no layers, the flow opens directly at the map-type step.
        flow = new MapConfigConfirmFlow(activation.Resolve([], MapTileTypeEnum.VFR), activation);
        flow.Start();
        Assert.Equal(MapConfigConfirmStep.MapType, flow.CurrentStep);
        flow.Accept();
        Assert.Equal((int)MapTileTypeEnum.VFR, map["MapTileType"]);
        // The previous Accept already wrote VFR, so a plan with no layers and the same map type
        // has nothing to ask and Start returns false.
        Assert.False(new MapConfigConfirmFlow(activation.Resolve([], MapTileTypeEnum.VFR), activation).Start());
    }
}
