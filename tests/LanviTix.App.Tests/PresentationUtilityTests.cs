using System.Reflection;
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
    static (MapConfigActivation Activation, Dictionary<string, object?> Map) Build(bool premium, bool newSpc, MapTileTypeEnum current)
    {
        var map = RecordingFake<ITectonicSettings>.Create(out var values);
        values["MapTileType"] = (int)current;
        var client = RecordingFake<IClientSettings>.Create(out var clientValues);
        clientValues["IsNewSpcOutlookLayerActivated"] = newSpc;
        var licence = RecordingFake<ILicenseService>.Create(out var licenceValues);
        licenceValues["IsLicenseValid"] = premium;
        return (new MapConfigActivation(client, map, licence), values);
    }

    [Fact]
    public void FreeUser_FirstSpcOutlookWins_HurricanesNeedPremium_RoadWeatherRestricted_SameMapTypeNotWritten()
    {
        var (activation, map) = Build(premium: false, newSpc: true, MapTileTypeEnum.Daylight);
        var plan = activation.Resolve([AcmeLayerIdV3Type.spc_outlook_day_2_tornado, AcmeLayerIdV3Type.hurricane_tracker,
            AcmeLayerIdV3Type.spc_outlook_day_1_hail, AcmeLayerIdV3Type.road_weather], MapTileTypeEnum.Daylight);

        Assert.Equal([AcmeLayerIdV3Type.spc_outlook_day_2_tornado, AcmeLayerIdV3Type.road_weather], plan.Layers);
        Assert.False(plan.HasMapType);
        map.Remove("MapTileType");
        activation.Apply(plan);
        Assert.Equal(new SPCOutlookConfig(SpcType.Tornado, 2), map["LastSpcOutlookConfig"]);
        Assert.Equal(true, map["IsConusWeatherRadiusRestricted"]);
        Assert.False(map.ContainsKey("IsDisplayingHurricanes"));
        Assert.False(map.ContainsKey("MapTileType"));
    }

    [Fact]
    public void PremiumUser_SpcSkippedWhenFeatureOff_NewMapTypeWritten()
    {
        var (activation, map) = Build(premium: true, newSpc: false, MapTileTypeEnum.Daylight);
        var plan = activation.Resolve([AcmeLayerIdV3Type.spc_outlook_day_1_hail, AcmeLayerIdV3Type.hurricane_tracker, AcmeLayerIdV3Type.road_weather], MapTileTypeEnum.VFR);

        Assert.Equal([AcmeLayerIdV3Type.hurricane_tracker, AcmeLayerIdV3Type.road_weather], plan.Layers);
        activation.Apply(plan);
        Assert.Equal(true, map["IsDisplayingHurricanes"]);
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
        flow.Decline();
        Assert.False(flow.IsActive);
        Assert.Equal((int)MapTileTypeEnum.Daylight, map["MapTileType"]);

        flow = new MapConfigConfirmFlow(activation.Resolve([], MapTileTypeEnum.VFR), activation);
        flow.Start();
        Assert.Equal(MapConfigConfirmStep.MapType, flow.CurrentStep);
        flow.Accept();
        Assert.Equal((int)MapTileTypeEnum.VFR, map["MapTileType"]);
        Assert.False(new MapConfigConfirmFlow(activation.Resolve([], MapTileTypeEnum.VFR), activation).Start());
    }
}

/// <summary>Interface fake whose properties (and parameterless-keyed methods) read and write one dictionary.</summary>
public class RecordingFake<T> : DispatchProxy where T : class
{
    Dictionary<string, object?> _values = [];

    public static T Create(out Dictionary<string, object?> values)
    {
        var proxy = DispatchProxy.Create<T, RecordingFake<T>>();
        values = ((RecordingFake<T>)(object)proxy)._values;
        return proxy;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        if (method!.Name.StartsWith("set_")) { _values[method.Name[4..]] = args![0]; return null; }
        return _values.TryGetValue(method.Name.StartsWith("get_") ? method.Name[4..] : method.Name, out var v) ? v
            : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
    }
}
