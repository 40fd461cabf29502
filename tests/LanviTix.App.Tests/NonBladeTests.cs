/*
 * Checks the view models and helpers of the controls outside the blade by feeding them stubbed
 * services and driving them the way the UI would. Keystrokes come through a Subject standing in
 * for the keyboard service. Timer ticks come from a handler captured when the view model
 * subscribes. The crosswind bar is built on a dispatcher thread of its own and handed back through
 * a TaskCompletionSource. Pure helpers such as PresetSlots, CrosswindRiskLevels and the freshness
 * and notice classes are called directly, so their rules can be read off as input and expected
 * output.
 */
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using System.Collections.ObjectModel;
using System.Reactive.Subjects;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.Extensibility;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes.Presets;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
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

/// <summary>Preset-bar, message-banner, crosswind-bar and video-portal rules of the controls outside the blade, through MessageBannerVM with a message manager the test supplies.</summary>
public class NonBladeTests
{
    /// <summary>
    /// Builds a banner view model whose message manager reports ready and returns a container
    /// holding the given messages in the given order. The last two constructor arguments are null
    /// because these tests never reach them.
    /// </summary>
    static MessageBannerVM Banner(params AcmeMessageV3[] messages)
    {
        // The messages go into AcmeMessageBannerInfo unchanged, so the order they are passed in is
        // the order the banner logic has to rank.
        var container = new AcmeMessageLogicContainerV3 { BannerInfo = new AcmeMessageBannerInfo(messages) };
        // The stub answers the two manager properties by name from this table; any other member
        // gets the stub's default.
        var manager = Stub<IMessageManager>.With(("CurrentAcmeMessageLogicContainerV3", container), ("IsReady", true));
        return new MessageBannerVM(manager, Stub<ILanviTixLogger>.Of(), null!, null!);
    }

    [Fact]
    public async Task Layer_banner_shows_first_then_the_plain_banner_then_nothing_as_each_is_dismissed()
    {
        // The plain banner comes first and the readable layer banner comes last, so the first
        // assertion shows that a layer banner outranks list order.
        var plain = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.banner };
        var unknownLayer = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.Unknown };
        var layer = new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.winds };
        // The unknown-layer banner sits between the other two and is never expected on screen, not
        // even after the plain banner is dismissed.
        var vm = Banner(plain, unknownLayer, layer);
        Assert.Same(layer, vm.BannerInfo.Top!.AcmeMessageV3);
        Assert.Equal(Visibility.Visible, vm.MessageLayerBannerHostVisibility);
        Assert.Equal(Visibility.Collapsed, vm.MessageStandardBannerHostVisibility);

        // Property names are recorded from here on, so the list holds only what the first
        // dismissal raised.
        var raised = new List<string?>();
        vm.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
        // After the layer banner is dismissed, the plain banner must take over and the standard
        // host must be announced, or a bound view would keep the layer host showing.
        await vm.DismissTopMessageBannerAsync();
        Assert.Same(plain, vm.BannerInfo.Top!.AcmeMessageV3);
        Assert.Contains(nameof(MessageBannerVM.MessageStandardBannerHostVisibility), raised);
        Assert.Equal(Visibility.Visible, vm.MessageStandardBannerHostVisibility);
        Assert.Equal(Visibility.Collapsed, vm.MessageLayerBannerHostVisibility);

        // The only message left is the unknown-layer banner, so the whole banner is expected to
        // collapse rather than show it.
        await vm.DismissTopMessageBannerAsync();
        Assert.Equal(Visibility.Collapsed, vm.MessageBannerVisibility);
    }

    [Fact]
    public void Unknown_layer_banner_alone_is_not_shown()
    {
        // On its own an unknown-layer banner counts as no banner at all.
        var vm = Banner(new AcmeMessageV3 { Presentation = AcmePresentationV3Type.layer_banner, LayerId = AcmeLayerIdV3Type.Unknown });
        Assert.Equal(Visibility.Collapsed, vm.MessageBannerVisibility);
    }

    [Fact]
    public void Focused_banner_centres_over_its_target_within_the_canvas_and_points_at_it()
    {
        // Only a banner with a Focus target gets positioned and pointed; the canvas and banner
        // sizes must be set before the target moves.
        var vm = Banner(new AcmeMessageV3 { Presentation = AcmePresentationV3Type.banner, Focus = AcmeFocusType.toolbar_layers });
        // An 800 by 600 canvas holds a 300 by 100 banner, so the banner can be placed at most 500
        // to the right.
        vm.CurrentMessageBannerCanvasSize = new Windows.Foundation.Size(800, 600);
        vm.CurrentMessageBannerSize = new Windows.Foundation.Size(300, 100);

        // The target spans x 650 to 750 and y 400 to 420, near the right edge, so centring it
        // alone would push the banner past the canvas.
        vm.FocusTargetMoved(new Windows.Foundation.Rect(650, 400, 100, 20));

        // The expected left of 495 keeps the 300-wide banner inside the 800 canvas, and the top of
        // 300 is one banner height above the target's top of 400.
        Assert.Equal(495, vm.CanvasLeft);
        Assert.Equal(300, vm.CanvasTop);
        Assert.Equal(194, vm.PointerMargin.Left);
        Assert.Equal(Visibility.Visible, vm.PointerVisibility);
    }

    [Fact]
    public void F_key_applies_the_favourite_in_that_slot_through_the_scenes_service_and_ignores_empty_slots()
    {
        // Each stub scene's name is "P" plus the first four characters of its generated id, so
        // names differ between runs while ids stay unique.
        ISceneSettings Scene(string id) => Stub<ISceneSettings>.With(("Id", id), ("Name", "P" + id[..4]));
        // Only two favourites exist, so slots beyond the second are empty.
        var favourites = new ObservableCollection<ISceneSettings> { Scene(Guid.NewGuid().ToString()), Scene(Guid.NewGuid().ToString()) };
        var applied = new List<string>();
        // ApplySettings is answered by a function that records the id it receives, and this record
        // is what the assertions read.
        var scenes = Stub<IScenesService>.With(("Favorites", favourites), ("HasPresets", true),
            ("ApplySettings", (Func<object?[], object?>)(a => { applied.Add((string)a[0]!); return null; })));
        // The Subject takes the place of the keyboard's shortcut stream, so each OnNext acts as
        // one key press delivered straight to the view model.
        var keys = new Subject<LanviTixShortCutTypes>();
        var vm = new PresetsViewModel(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), scenes,
            Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.Of(), Stub<IKeyboardInputService>.With(("ShortCutObservable", keys)));

        // Preset5 points at a slot that has no favourite, so nothing may be applied.
        keys.OnNext(LanviTixShortCutTypes.Preset5);
        Assert.Empty(applied);

        // Preset2 is expected to pick favourites[1]: the key number counts from one while the
        // collection index counts from zero.
        keys.OnNext(LanviTixShortCutTypes.Preset2);
        // The favourite's own Id is passed to the scenes service, not its name or slot number.
        Assert.Equal([favourites[1].Id], applied);
        Assert.Same(favourites[1], Stub<IScenesService>.Get(scenes).Values["SelectedPreset"]);
        Assert.True(vm.IsShowingPreset);
    }

    [Fact]
    public void Showing_a_preset_closes_search_and_opening_search_closes_the_preset()
    {
        var favourites = new ObservableCollection<ISceneSettings> { Stub<ISceneSettings>.With(("Id", Guid.NewGuid().ToString()), ("Name", "Pier")) };
        var keys = new Subject<LanviTixShortCutTypes>();
        var vm = new PresetsViewModel(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IScenesService>.With(("Favorites", favourites), ("HasPresets", true)),
            Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.Of(), Stub<IKeyboardInputService>.With(("ShortCutObservable", keys)));

        // Search is opened first so the test can see that showing a preset closes it.
        vm.IsSearchVisible = true;
        // The one favourite sits in slot 1, so Preset1 shows it.
        keys.OnNext(LanviTixShortCutTypes.Preset1);
        Assert.Equal((true, false), (vm.IsShowingPreset, vm.IsSearchVisible));

        // The reverse direction: opening search again must hide the preset that is showing.
        vm.IsSearchVisible = true;
        Assert.Equal((false, true), (vm.IsShowingPreset, vm.IsSearchVisible));
    }

    [Fact]
    public void Presets_fill_the_four_slots_in_order_free_slots_save_and_what_is_hidden_goes_to_the_menu()
    {
        // Six favourites with ids id1 to id6; only the first has a long name, to exercise
        // shortening of the label.
        var favourites = Enumerable.Range(1, 6).Select(n => ($"id{n}", n == 1 ? "Harbour entrance north" : $"Place {n}")).ToList();
        // Arrange is called with six favourites, 2 and the save label "Save", and returns the
        // fixed slots along with the overflow menu.
        var (slots, menu) = PresetSlots.Arrange(favourites, 2, "Save");
        // Exactly four slots are filled in favourite order; the fifth and sixth favourites get no
        // slot.
        Assert.Equal(["id1", "id2", "id3", "id4"], slots.Select(s => s.Id));
        Assert.Equal([true, true, false, false], slots.Select(s => s.IsShown));
        // The label is cut to nine characters plus "...", while the tooltip keeps the full name.
        Assert.Equal(("Harbour e...", "Harbour entrance north"), (slots[0].Label, slots[0].ToolTip));
        // The menu numbers 3 to 6 cover the two slots that are not shown as well as the two
        // favourites with no slot.
        Assert.Equal([3, 4, 5, 6], menu.Select(m => m.Number));

        (slots, menu) = PresetSlots.Arrange(favourites[..1], 9, "Save");
        // With one favourite, the fourth slot becomes an empty "Save" slot with tooltip "Save 4"
        // and is shown; with nothing hidden the menu stays empty.
        Assert.Equal(new PresetSlot(4, "", "Save", "Save 4", true), slots[3]);
        Assert.Empty(menu);
    }

    [Fact]
    public void Crosswind_swatches_take_the_last_band_at_or_below_the_speed_with_night_and_all_clear_fallbacks()
    {
        // The input mixes two bands at 12, a NaN speed, a negative speed with a night colour, and
        // short lower-case hex strings, so one call checks dropping, clamping, ordering and colour
        // normalising together.
        var levels = CrosswindRiskLevels.Normalize([new(12, "#ee8a8a"), new(double.NaN, "#FF000000"), new(-3, "red", "#FF112233", UseNightColor: true), new(12, "#00ff00")]);
        Assert.Equal([0d, 12d], levels.Select(l => l.SpeedMs));
        Assert.Equal(["#FFEE8A8A", "#FF00FF00"], levels.Select(l => l.ColorHex));
        // Speed 5 falls in the band that starts at 0, and with night on that band's night colour
        // is returned.
        Assert.Equal("#FF112233", CrosswindRiskLevels.ColorFor(5, levels, "#123456", night: true));
        Assert.Equal("#FF00FF00", CrosswindRiskLevels.ColorFor(12, levels, "#123456", night: true));
        // Below the first default band the all-clear colour is used, written out with a full alpha
        // byte.
        Assert.Equal("#FF123456", CrosswindRiskLevels.ColorFor(3, CrosswindRiskLevels.Defaults, "#123456"));
        // "#12345" has five hex digits and is not taken as a colour, so the class's own all-clear
        // default is used instead.
        Assert.Equal(CrosswindRiskLevels.AllClearDefaultHex, CrosswindRiskLevels.ColorFor(3, CrosswindRiskLevels.Defaults, "#12345"));
        // When no band survives normalising, the Defaults instance itself is returned rather than
        // a copy.
        Assert.Same(CrosswindRiskLevels.Defaults, CrosswindRiskLevels.Normalize([new(double.PositiveInfinity, "#FF000000")]));
    }

    [Fact]
    public void Crosswind_freshness_warns_of_missing_or_old_positions_and_dims_readings_past_the_clamped_window()
    {
        var now = DateTimeOffset.UtcNow;
        var window = TimeSpan.FromMinutes(5);
        // Disabled, no window, or no waiting start each give no warning, however old the other
        // times are.
        Assert.Equal(PositionWarning.None, PositionFreshness.Evaluate(false, window, null, now.AddHours(-1), now));
        Assert.Equal(PositionWarning.None, PositionFreshness.Evaluate(true, null, null, now.AddHours(-1), now));
        Assert.Equal(PositionWarning.None, PositionFreshness.Evaluate(true, window, null, null, now));
        // With no position time and a wait of exactly one window, the position counts as never
        // received, so the boundary is inclusive.
        Assert.Equal(PositionWarning.NeverReceived, PositionFreshness.Evaluate(true, window, null, now - window, now));
        // A position exactly one window old counts as stale, again inclusive at the boundary.
        Assert.Equal(PositionWarning.Stale, PositionFreshness.Evaluate(true, window, now - window, now, now));
        // A position four minutes old is inside the five-minute window, so no warning is given
        // even though the waiting started an hour ago.
        Assert.Equal(PositionWarning.None, PositionFreshness.Evaluate(true, window, now.AddMinutes(-4), now.AddHours(-1), now));

        // A reading with no time is never dimmed.
        Assert.False(CrosswindFreshness.IsStale(null, 10, now));
        // A window of 0 makes a reading from one minute ago stale.
        Assert.True(CrosswindFreshness.IsStale(now.AddMinutes(-1), 0, now));
        // A window of 1000 keeps a reading 239 minutes old fresh.
        Assert.False(CrosswindFreshness.IsStale(now.AddMinutes(-239), 1000, now));
    }

    [Fact]
    public void Crosswind_fault_notice_names_the_plugin_node_and_sends_other_faults_to_the_network_first()
    {
        // The plugin name is trimmed before it goes into the settings path, and the message gets a
        // full stop and its own line.
        Assert.Equal("Key rejected.\nFix it in Enterprise Settings > Integrations > Ship Route.",
            CrosswindProblemNotice.ForBar(new(2001, "Key rejected", "ship", " Ship Route ")));
        // A blank message and an empty plugin name give the generic text, which points to the
        // network first.
        Assert.Equal("Crosswind data is not arriving.\nCheck the network, then the crosswind settings in Enterprise Settings > Integrations > the position plugin.",
            CrosswindProblemNotice.ForBar(new(3000, " ", "ship", "")));
    }

    /// <summary>Builds the bar on a XAML thread of its own (its brushes and timers need one) over a watch with no publisher yet, or the given fault or report.</summary>
    static Task<CrosswindBarVM> CrosswindBar(bool enabled, CrosswindIssue? issue, CrosswindChannelPayload? current)
    {
        // A new dispatcher thread is made for each bar, so the bars built in one test never share
        // a thread.
        var queue = DispatcherQueueController.CreateOnDedicatedThread().DispatcherQueue;
        // The watch always reports NoPublisher; only enabled, the issue and the current report
        // change between calls.
        var watch = Stub<ICrosswindWatch>.With(("IsEnabled", enabled), ("Status", CrosswindStatus.NoPublisher), ("Issue", issue), ("Current", current));
        var settings = Stub<IClientSettings>.With(("CrosswindRiskLevels", CrosswindRiskLevels.Defaults), ("CrosswindAllClearColor", "#FF8CBC4F"), ("CrosswindBarScalePercent", 100));
        var built = new TaskCompletionSource<CrosswindBarVM>();
        // The view model is built inside the queued callback so that it and its brushes belong to
        // the dispatcher thread.
        queue.TryEnqueue(() =>
        {
            try
            {
                // XAML has to be initialised on this thread before any brush is created; without
                // it the constructor fails, and the catch passes that failure back to the awaiting
                // test.
                WindowsXamlManager.InitializeForCurrentThread();
                built.SetResult(new CrosswindBarVM(settings, Stub<IWinUISyncProvider>.With(("Queue", queue)), watch,
                    Stub<IExternalLocationFeed>.Of(), Stub<IDayNightDisplay>.Of(), new StrongReferenceMessenger()));
            }
            catch (Exception e) { built.SetException(e); }
        });
        // The task finishes when the callback has run, so the caller awaits the build across
        // threads.
        return built.Task;
    }

    [WindowsFact]
    public async Task Crosswind_bar_shows_the_watch_status_its_fault_or_the_series_with_the_peak_colour()
    {
        // A disabled watch hides the whole bar.
        var off = await CrosswindBar(false, null, null);
        Assert.Equal(Visibility.Collapsed, off.BarVisibility);

        // With the watch enabled but nothing received, the notice is shown and the series is
        // hidden.
        var waiting = await CrosswindBar(true, null, null);
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (waiting.NoticeVisibility, waiting.SeriesVisibility));
        Assert.StartsWith("Waiting for a position plugin", waiting.NoticeText);

        CrosswindSeriesEntry Entry(double speed) => new() { ValidTimeUtc = DateTimeOffset.UtcNow, SpeedMs = speed, RiskLevel = 0 };
        // The report has two entries at 4 and 13 m/s and a peak risk level of 2.
        var report = new CrosswindChannelPayload { ReceivedUtc = DateTimeOffset.UtcNow, Latitude = 0, Longitude = 0, HeadingTrue = 90, MaxRiskLevel = 2, SeriesMaxRiskLevel = 2, Series = [Entry(4), Entry(13)] };
        var issue = new CrosswindIssue(2001, "Key rejected", "ship", "Ship Route");
        // Both an issue and a report are given; the issue wins, so its text is shown and the
        // series stays hidden.
        var faulted = await CrosswindBar(true, issue, report);
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (faulted.ProblemVisibility, faulted.SeriesVisibility));
        Assert.Equal(CrosswindProblemNotice.ForBar(issue), faulted.NoticeText);

        // With the report and no issue, one item per entry is shown and the peak brush is expected
        // in #FFEE8A8A.
        var reading = await CrosswindBar(true, null, report);
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (reading.SeriesVisibility, reading.NoticeVisibility));
        Assert.Equal(2, reading.Items.Count);
        Assert.Equal(Acme.Core.ColorExtensions.GetColorFromHexString("#FFEE8A8A"), ((SolidColorBrush)reading.MaxRiskBrush).Color);
    }

    [Fact]
    public async Task Video_portal_lists_each_category_and_the_refresh_tick_merges_changes_into_the_shown_lists()
    {
        // Video builds a bare entry; plays defaults to 0 so only the entry that matters carries a
        // count.
        static VideoEntry Video(int id, int plays = 0) => new() { Id = id, PlayCount = plays };
        // The lambdas below capture categories and listings as variables, so reassigning them
        // later changes what the stubbed service answers on the next fetch.
        List<Category> categories = [new() { Id = 1 }, new() { Id = 2 }];
        var listings = new Dictionary<int, List<VideoEntry>> { [1] = [Video(10)], [2] = [Video(20), Video(21, 5)] };
        var service = Stub<IVideoService>.With(
            ("IsLiveBroadcastingAsync", Task.FromResult((false, (VideoInformation)null!))),
            ("GetVideoInformationAsync", (Func<object?[], object?>)(_ => Task.FromResult(new VideoInformation { Gallery = new() { _Featured = new Featured { Id = 7 }, Categories = categories } }))),
            ("GetCategoryVideosAsync", (Func<object?[], object?>)(a => Task.FromResult(new VideosListing { Videos = listings[(int)a[0]!] }))));
        // The tick handler is captured when the view model subscribes through add_Tick, so the
        // test can fire a refresh itself without a running timer.
        TypedEventHandler<ITimer, object>? tick = null;
        // The add_Tick entry is called with the handler being added, and the lambda keeps it in
        // tick.
        var timer = Stub<ITimer>.With(("add_Tick", (Func<object?[], object?>)(a => tick = (TypedEventHandler<ITimer, object>)a[0]!)));
        var vm = new VideoPortalVM(Stub<ILanviTixLogger>.Of(), Stub<IClientSettings>.Of(), service, DetailPagesTests.InlineUi(), null!,
            new StrongReferenceMessenger(), Stub<IExecuter>.With(("CreateTimer", timer)));

        // The first load goes through the stubbed service and fills one row per category.
        await vm.StartAsync();
        var shown = vm.CategoryVideosList;
        Assert.Equal([1, 2], shown.Select(c => c.Category.Id));
        // Video 21 in category 2 is kept so the test can check later that merging updates it in
        // place instead of replacing it.
        var kept = shown[1].VideosListing[1].VideoEntry;

        // Category 1 is removed and 3 is added, while category 2 now has entry 21 with 9 plays and
        // a new entry 22.
        categories = [new() { Id = 2 }, new() { Id = 3 }];
        listings = new() { [2] = [Video(21, 9), Video(22)], [3] = [Video(30)] };
        // Firing the captured handler runs one refresh, and the assertions that follow expect its
        // merge to be done.
        tick!(timer, null!);

        // The refresh merges into the collection already shown instead of swapping in a new one,
        // so bindings stay attached.
        Assert.Same(shown, vm.CategoryVideosList);
        Assert.Equal([2, 3], shown.Select(c => c.Category.Id));
        Assert.Equal([21, 22], shown[0].VideosListing.Select(v => v.VideoEntry.Id));
        // The same VideoEntry object is kept and only its play count changes from 5 to 9.
        Assert.Same(kept, shown[0].VideosListing[0].VideoEntry);
        Assert.Equal(9, kept.PlayCount);
    }

    [Fact]
    public void Config_toggle_tap_takes_a_config_parameter_changed_while_the_config_command_is_set()
    {
        // The config command is set from the start, so the config parameter is what a tap passes.
        var vm = new LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM("flyout") { ConfigCommand = Stub<System.Windows.Input.ICommand>.Of(), ConfigCommandParameter = "a" };
        var bound = vm.RealTappedCommandParameter;
        vm.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(vm.RealTappedCommandParameter)) bound = vm.RealTappedCommandParameter; };

        // Changing the parameter while the command is set must raise the change for
        // RealTappedCommandParameter, or a bound tap would keep passing "a".
        vm.ConfigCommandParameter = "b";
        Assert.Equal("b", bound);
    }

    [Fact]
    public void Config_toggle_tap_parameter_follows_a_flyout_or_config_command_set_after_load()
    {
        // Only the flyout parameter is given, with no command and no config flyout set yet.
        var vm = new LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM("flyout");
        var bound = vm.RealTappedCommandParameter;
        vm.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(vm.RealTappedCommandParameter)) bound = vm.RealTappedCommandParameter; };

        // Setting the flyout after construction makes the tap pass the constructor's "flyout".
        vm.HasConfigFlyout = true;
        Assert.Equal("flyout", bound);
        // The parameter alone does not take over; setting the command next is expected to switch
        // the tap parameter to "a".
        vm.ConfigCommandParameter = "a";
        vm.ConfigCommand = Stub<System.Windows.Input.ICommand>.Of();
        Assert.Equal("a", bound);
    }
}
