using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using System.Collections.ObjectModel;
using System.Reactive.Subjects;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using Microsoft.UI.Xaml;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>Preset-bar and message-banner rules of the controls outside the blade, through MessageBannerVM with a message manager the test supplies.</summary>
public class NonBladeTests
{
    static MessageBannerVM Banner(params AcmeMessageV3[] messages)
    {
        var container = new AcmeMessageLogicContainerV3 { BannerInfo = new AcmeMessageBannerInfo(messages) };
        var manager = Fake<IMessageManager>.Create(("get_CurrentAcmeMessageLogicContainerV3", _ => container), ("get_IsReady", _ => true));
        return new MessageBannerVM(manager, Fake<ILanviTixLogger>.Create(), null!, null!);
    }

    [Fact]
    public async Task Layer_banner_shows_first_then_the_plain_banner_then_nothing_as_each_is_dismissed()
    {
        var plain = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.banner };
        var unknownLayer = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.Unknown };
        var layer = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.winds };
        var vm = Banner(plain, unknownLayer, layer);
        Assert.Same(layer, vm.BannerInfo.Top!.AcmeMessageV3);
        Assert.Equal(Visibility.Visible, vm.MessageLayerBannerHostVisibility);
        Assert.Equal(Visibility.Collapsed, vm.MessageStandardBannerHostVisibility);

        var raised = new List<string?>();
        vm.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
        await vm.DismissTopMessageBannerAsync();
        Assert.Same(plain, vm.BannerInfo.Top!.AcmeMessageV3);
        Assert.Contains(nameof(MessageBannerVM.MessageStandardBannerHostVisibility), raised);
        Assert.Equal(Visibility.Visible, vm.MessageStandardBannerHostVisibility);
        Assert.Equal(Visibility.Collapsed, vm.MessageLayerBannerHostVisibility);

        await vm.DismissTopMessageBannerAsync();
        Assert.Equal(Visibility.Collapsed, vm.MessageBannerVisibility);
    }

    [Fact]
    public void Unknown_layer_banner_alone_is_not_shown()
    {
        var vm = Banner(new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.Unknown });
        Assert.Equal(Visibility.Collapsed, vm.MessageBannerVisibility);
    }

    [Fact]
    public void Focused_banner_centres_over_its_target_within_the_canvas_and_points_at_it()
    {
        var vm = Banner(new AcmeMessageV3 { Presentation = AcmePresentationV3Type.banner, Focus = AcmeFocusType.toolbar_layers });
        vm.CurrentMessageBannerCanvasSize = new Windows.Foundation.Size(800, 600);
        vm.CurrentMessageBannerSize = new Windows.Foundation.Size(300, 100);

        vm.FocusTargetMoved(new Windows.Foundation.Rect(650, 400, 100, 20));

        Assert.Equal(495, vm.CanvasLeft);
        Assert.Equal(300, vm.CanvasTop);
        Assert.Equal(194, vm.PointerMargin.Left);
        Assert.Equal(Visibility.Visible, vm.PointerVisibility);
    }

    [Fact]
    public void F_key_applies_the_favourite_in_that_slot_through_the_scenes_service_and_ignores_empty_slots()
    {
        ISceneSettings Scene(string id) => Fake<ISceneSettings>.Create(("get_Id", _ => id), ("get_Name", _ => "P" + id[..4]));
        var favourites = new ObservableCollection<ISceneSettings> { Scene(Guid.NewGuid().ToString()), Scene(Guid.NewGuid().ToString()) };
        ISceneSettings? selected = null;
        var applied = new List<string>();
        var scenes = Fake<IScenesService>.Create(("get_Favorites", _ => favourites), ("get_HasPresets", _ => true),
            ("get_SelectedPreset", _ => selected), ("set_SelectedPreset", a => selected = (ISceneSettings?)a![0]),
            ("ApplySettings", a => { applied.Add((string)a![0]!); return null; }));
        var keys = new Subject<LanviTixShortCutTypes>();
        var vm = new PresetsViewModel(Fake<ILanviTixLogger>.Create(), Fake<IStringResourceObtainer>.Create(), scenes,
            Fake<ILanviTixApp>.Create(), Fake<IWinUISyncProvider>.Create(), Fake<IKeyboardInputService>.Create(("get_ShortCutObservable", _ => keys)));

        keys.OnNext(LanviTixShortCutTypes.Preset5);
        Assert.Empty(applied);

        keys.OnNext(LanviTixShortCutTypes.Preset2);
        Assert.Equal([favourites[1].Id], applied);
        Assert.Same(favourites[1], selected);
        Assert.True(vm.IsShowingPreset);
    }
}
