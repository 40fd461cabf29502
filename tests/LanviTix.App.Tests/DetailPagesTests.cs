/*
 * Drives detail, push-notification, photo-share and hazard blade pages through their view models
 * with stub services, and checks where each one navigates and which panels it shows. FrameLog
 * stands in for the blade frame: it records each Navigate call and acts as the shown page, so
 * tests can read both the page type and the Model that routing set. InlineUi runs queued UI work
 * at once, so results can be asserted right after the triggering call. The static constructor
 * installs an assembly resolver before any test runs.
 */
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Classes.ToastPush;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;
using TectonicWinUI.Models;
using TectonicWinUI.Models.MapObjects;
using Xunit;
using MapObjectDetailHelper = LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages.MapObjectDetailHelper;

namespace LanviTix.App.Tests;

public class DetailPagesTests
{
    // The detail-page map scans the app assembly (GetTypes), and one of its types implements WinForms'
    // IWin32Window; WinForms has no runtime here, so the scan would fail. That one interface stands in for it.
    static DetailPagesTests() => AppDomain.CurrentDomain.AssemblyResolve += (_, e) =>
    {
        // Only the WinForms assembly is faked; any other name returns null and is left to normal
        // resolution.
        if (new AssemblyName(e.Name).Name != "System.Windows.Forms") return null;
        // The assembly is built in memory under the requested name, so the loader accepts it as
        // System.Windows.Forms.
        var forms = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(e.Name), AssemblyBuilderAccess.Run);
        // A public abstract interface with the full WinForms name, so a type that implements
        // IWin32Window can load.
        var window = forms.DefineDynamicModule("Forms").DefineType("System.Windows.Forms.IWin32Window", TypeAttributes.Public | TypeAttributes.Interface | TypeAttributes.Abstract);
        // The only member is the Handle getter, an abstract virtual get_Handle that returns IntPtr
        // and takes no arguments.
        window.DefineMethod("get_Handle", MethodAttributes.Public | MethodAttributes.Abstract | MethodAttributes.Virtual | MethodAttributes.NewSlot | MethodAttributes.HideBySig | MethodAttributes.SpecialName, typeof(IntPtr), Type.EmptyTypes);
        // CreateType completes the type; until it runs, the interface cannot be loaded from the
        // assembly.
        window.CreateType();
        return forms;
    };

    /// <summary>A frame that records where it was sent (page type, also a generic Navigate's, and parameter); its Content
    /// is itself, standing in for the shown page, whose Model the routing sets. Other members answer as Stub's do.</summary>
    public class FrameLog : Stub<IFrameContainer>
    {
        /// <summary>
        /// Every navigation in call order; tests usually read the last one or the only one.
        /// </summary>
        public List<(Type Page, object? Parameter)> Navigations { get; } = [];
        public object? Model { get; set; }
        /// <summary>
        /// DispatchProxy.Create returns an instance of FrameLog itself, so the same object is both
        /// the frame handed to view models and the log the test reads.
        /// </summary>
        public static (IFrameContainer Frame, FrameLog Log) Create() { var f = DispatchProxy.Create<IFrameContainer, FrameLog>(); return (f, (FrameLog)(object)f); }
        protected override object? Invoke(MethodInfo? m, object?[]? a)
        {
            if (m!.Name.StartsWith("Navigate"))
            {
                // A generic Navigate<TPage>(parameter) takes the page from its type argument and
                // the parameter from argument 0; the non-generic form takes the page Type at 0 and
                // the parameter at 1. ElementAtOrDefault records null when no parameter is passed.
                Navigations.Add(m.IsGenericMethod ? (m.GetGenericArguments()[0], a!.ElementAtOrDefault(0)) : ((Type)a![0]!, a.ElementAtOrDefault(1)));
                // True is returned so the caller sees the navigation as succeeded.
                return true;
            }
            return m.Name == "get_Content" ? this : base.Invoke(m, a);
        }
    }

    /// <summary>
    /// EnqueueAsync is answered by running its first argument at once: a Func&lt;Task&gt; is
    /// started and its task returned, and anything else is run as an Action.
    /// </summary>
    internal static IWinUISyncProvider InlineUi() => Stub<IWinUISyncProvider>.With(("EnqueueAsync", (Func<object?[], object?>)(a => a[0] is Func<Task> f ? f() : Run((Action)a[0]!))));
    static Task Run(Action action) { action(); return Task.CompletedTask; }

    [Fact]
    public void Tapped_map_objects_open_the_page_of_their_model_type()
    {
        var (frame, log) = FrameLog.Create();
        var vm = new MapObjectDetailsVM(Stub<ILanviTixLogger>.Of(), frame, InlineUi(), Stub<ITectonicSettings>.Of());

        // One overlay opens its own page with the overlay as parameter, the page Model is set to
        // it, and the section becomes selected.
        var overlay = new CustomDataOverlayInfo();
        vm.MapObjects = [overlay];
        Assert.Equal((typeof(CustomDataOverlayInfoPage), (object?)overlay), log.Navigations.Last());
        Assert.Same(overlay, log.Model);
        Assert.True(vm.IsSelected);

        vm.MapObjects = [new UserPhotoObjectMapObject()];
        Assert.Equal(typeof(MyPicturesPage), log.Navigations.Last().Page);

        // A camera stream container with a title opens the camera page with the container as
        // parameter.
        var camera = new TectonicWinUI.Models.MapObjects.CameraStream.CameraStreamContainerMO { StreamologyInformation = new() { Title = "Pier cam" } };
        vm.MapObjects = [camera];
        Assert.Equal((typeof(CameraStreamMOPage), (object?)camera), log.Navigations.Last());

        // Two objects, even of known types, open the default list page instead of either type's
        // page.
        vm.MapObjects = [new CustomDataOverlayInfo(), new UserPhotoObjectMapObject()];
        Assert.Equal(typeof(MapObjectDetailDefaultPage), log.Navigations.Last().Page);
    }

    [Fact]
    public void Push_payloads_open_the_popup_page_of_their_alert_type_and_clicked_notes_open_their_details()
    {
        var (frame, log) = FrameLog.Create();
        var settings = Stub<ITectonicSettings>.Of();
        var manager = new PushToastNotificationManagerGeneral(settings, Stub<ILanviTixLogger>.Of());
        var popup = new PushNotificationSectionVM(InlineUi(), manager, frame);

        foreach (var (type, page) in new[] { ("video", typeof(VideoPNPage)), ("webvideo", typeof(WebVideoPNPage)), ("rain", typeof(MiniMapPNPage)), ("tornado", typeof(CommonPNPage)) })
        {
            // Cleared before each payload so the assertion shows that this payload selected the
            // popup again.
            popup.IsSelected = false;
            // notif_type picks the page: rain opens the mini map page and tornado the common one.
            manager.ProcessRawJsonPayload($$"""{"notif_type":"{{type}}","wns_title":"Alert"}""");
            Assert.Equal((page, (object?)manager.ToastPayload), log.Navigations.Last());
            Assert.Same(manager.ToastPayload, log.Model);
            Assert.True(popup.IsSelected);
        }
        // Handling a payload writes the receipt-time warnings value into settings.
        Assert.NotNull(Stub<ITectonicSettings>.Get(settings).Values["PushReceiptTimeWarnings"]);

        // An unrecognised notif_type; the count of 4 below shows it causes no navigation.
        manager.ProcessRawJsonPayload("""{"notif_type":"sunshine"}""");
        var shown = new List<IMapObject>();
        // The default messenger is shared by the whole process, so the recipient is unregistered
        // right after the clicked payload.
        WeakReferenceMessenger.Default.Register<ShowMapObjectDetailsMessage>(shown, (r, m) => ((List<IMapObject>)r).AddRange(m.MapObjects));
        // A clicked metnote is sent as a details message and not through the popup; the last
        // segment of its deep link, n42, becomes the note's Id.
        manager.ProcessRawJsonPayload("""{"notif_type":"metnote","deep_link":"https://example.com/layers/metnotes/details/n42"}""", PushPayloadSource.NotificationClicked);
        WeakReferenceMessenger.Default.UnregisterAll(shown);

        Assert.Equal(4, log.Navigations.Count);
        Assert.Equal("n42", Assert.IsType<MeteorologyNoteMapObject>(Assert.Single(shown)).Id);
        // The tornado payload had left the popup selected; after these two payloads it is no
        // longer selected.
        Assert.False(popup.IsSelected);
    }

    [Fact]
    public void A_section_container_opens_its_section_and_sends_the_page_no_parameter_when_none_is_given()
    {
        var (frame, log) = FrameLog.Create();
        var blade = new BladeVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IClientSettings>.Of(), Stub<ITectonicSettings>.Of(),
            Stub<ILanviTixApp>.Of(), InlineUi(), null!, null!, null!) { FrameContainer = frame };
        // The container routes navigation for the Settings section through the blade's frame.
        var settings = new SectionFrameContainer(blade, BladeSectionType.Settings);

        // Both the plain and the clear-back-stack navigation are made without a parameter.
        settings.Navigate<MyPicturesPage>();
        settings.NavigateClearBackStack<MyPicturesPage>();

        Assert.Equal(BladeSectionType.Settings, blade.SelectedSection);
        // Each recorded navigation has the page and a null parameter; the section itself is
        // selected on the blade.
        Assert.All(log.Navigations, n => Assert.Equal((typeof(MyPicturesPage), (object?)null), n));
    }

    [Fact]
    public async Task The_tropical_outlook_page_shows_an_afternoon_issue_time_on_the_24_hour_clock()
    {
        // An afternoon time in UTC, so a 12-hour format would show 2:30 rather than 14:30.
        var outlook = new TropicalOutlook { Discussions = [], IssueDate = new DateTime(2024, 8, 1, 14, 30, 0, DateTimeKind.Utc) };
        // The HTTP stub answers GetDataAsync with this outlook, and loading the page fetches it.
        var vm = new AoiInfoPageVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), FrameLog.Create().Frame, new TropicalOutlookInfo(),
            Stub<IHttpClientService>.With(("GetDataAsync", Task.FromResult(outlook))));

        await vm.OnBladePageLoadedAsync();

        Assert.EndsWith("14:30 UTC", vm.TropicalOutlook.IssueDateFormatted);
    }

    [Fact]
    public void Alert_times_count_whole_days_in_the_hours_left_and_a_past_end_is_expired()
    {
        // Unix seconds for now plus the span, truncated to int as the helper takes them.
        static int In(TimeSpan span) => (int)DateTimeOffset.UtcNow.Add(span).ToUnixTimeSeconds();
        // Two days and 30.5 minutes ahead: 48 hours plus 30 minutes, with 30 extra seconds so a
        // few seconds passing before the helper reads the clock still leaves 30 whole minutes.
        var twoDaysAhead = In(new TimeSpan(2, 0, 30, 30));

        // An end five minutes in the past is reported as "Expired"; the start of 0 is not used for
        // that.
        Assert.Equal("Expired", MapObjectDetailHelper.BuildStartEndString(0, In(TimeSpan.FromMinutes(-5))));
        Assert.EndsWith("\n48 hr 30 min remaining", MapObjectDetailHelper.BuildStartEndString(0, twoDaysAhead));
        // The second form returns a tuple whose third item is the remaining-time text, built from
        // the localized format with "48" and "30".
        Assert.Equal(Localized.Presentation.Stringsupport.WeatherAlertHrMinRemainingFormat("48", "30"),
            MapObjectDetailHelper.BuildStartEndStringV2(In(TimeSpan.FromHours(-1)), twoDaysAhead).Item3);
    }

    /// <summary>
    /// With no handle the manager holds no profile response; with one, it holds an OK response
    /// carrying that social handle.
    /// </summary>
    static IPhotoShareManager Manager(string? handle) => Stub<IPhotoShareManager>.With(("PhotoShareProfileResponseV3",
        handle == null ? null : new HttpStatusCodeResponse<PhotoShareProfileResponseV3>(HttpStatusCode.OK, new PhotoShareProfileResponseV3 { SocialHandle = handle })));

    [Theory]
    [InlineData(null, typeof(PhotoShareRegStep3V3Page))]
    [InlineData("storm_fan", typeof(PhotoShareRegStep3ByProfileV3Page))]
    public async Task Step_two_stamps_terms_and_age_then_sends_new_or_existing_profiles_their_own_step_three(string? handle, Type expected)
    {
        var (frame, log) = FrameLog.Create();
        // The service stub is never called on this path; the manager's stored profile decides the
        // next page.
        var step2 = new PhotoShareRegStep2V3PageVM(frame, Stub<IPhotoShareService>.Of(), Manager(handle));
        await step2.OnBladePageLoadedAsync();
        step2.LegalAgeConfirmed = true;
        // Navigation happens only after the page has loaded and the age has been confirmed.
        step2.GotoPhotoShareProfileRequirementsResponsePage();

        var (page, request) = Assert.Single(log.Navigations);
        Assert.Equal(expected, page);
        var sent = Assert.IsAssignableFrom<PhotoShareProfilePartialUpdateRequestV3>(request);
        // A new profile is sent a provisioning request, a subtype of the partial update; an
        // existing profile gets the plain partial update.
        Assert.Equal(handle == null, sent is PhotoShareProvisionPostRequestV3);
        // Either way the request carries the terms-agreed time and the over-18 attestation.
        Assert.NotNull(sent.TouAgreedAt);
        Assert.Equal(AgeAttestStatus.over_18, sent.AgeAttestation.Attestation);
    }

    [Fact]
    public async Task Step_three_by_profile_updates_the_profile_only_when_terms_and_age_are_given()
    {
        var updates = new List<PhotoShareProfilePartialUpdateRequestV3>();
        // Records each update request it receives and answers OK with an empty profile.
        var service = Stub<IPhotoShareService>.With(("UpdateProfileV3Async", (Func<object?[], object?>)(a =>
        {
            updates.Add((PhotoShareProfilePartialUpdateRequestV3)a[0]!);
            return Task.FromResult(new PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProfileResponseV3>(HttpStatusCode.OK, new PhotoShareProfileResponseV3()));
        })));
        var (frame, log) = FrameLog.Create();
        var step3 = new PhotoShareRegStep3ByProfileV3PageVM(Stub<ILanviTixLogger>.Of(), frame, service, Manager("storm_fan"));
        // The incoming request has the terms time but no age attestation yet.
        step3.Parameter = new PhotoShareProfilePartialUpdateRequestV3 { TouAgreedAt = DateTimeOffset.UtcNow };
        await step3.OnBladePageLoadedAsync();
        // Loading reads the handle from the manager's profile.
        Assert.Equal("storm_fan", step3.SocialHandle);

        await step3.RegisterAsync();
        // Without the age attestation, registering only shows the fill warning: nothing is sent
        // and there is no navigation.
        Assert.Equal(Visibility.Visible, step3.FillWarningVisibility);
        Assert.Empty(updates);
        Assert.Empty(log.Navigations);

        // Filling in the attestation on the page's own request object completes it.
        step3.Request!.AgeAttestation = new() { Attestation = AgeAttestStatus.over_18, AttestedAt = DateTimeOffset.UtcNow };
        await step3.RegisterAsync();
        // The same request object is sent once, and the page then moves on to the loading page.
        Assert.Same(step3.Request, Assert.Single(updates));
        Assert.Equal(typeof(PhotoShareLoadingPage), Assert.Single(log.Navigations).Page);
    }

    [Fact]
    public async Task Step_two_still_sends_the_age_confirmation_after_the_page_loads_again()
    {
        var (frame, log) = FrameLog.Create();
        var step2 = new PhotoShareRegStep2V3PageVM(frame, Stub<IPhotoShareService>.Of(), Manager(null));
        await step2.OnBladePageLoadedAsync();
        step2.LegalAgeConfirmed = true;
        // A second load must not lose the age confirmation made before it; the null-conditional
        // below lets a missing attestation fail the assertion instead of throwing.
        await step2.OnBladePageLoadedAsync();
        step2.GotoPhotoShareProfileRequirementsResponsePage();

        var sent = Assert.IsAssignableFrom<PhotoShareProfilePartialUpdateRequestV3>(Assert.Single(log.Navigations).Parameter);
        Assert.Equal(AgeAttestStatus.over_18, sent.AgeAttestation?.Attestation);
    }

    [Fact]
    public async Task Earthquake_details_the_service_does_not_return_show_the_error_instead_of_loading()
    {
        // The feature has a detail URL, but the service stub supplies no details for it.
        var quake = new Earthquake(JObject.Parse("""{"properties":{"magnitude":4.5,"detail":"https://quakes.example/q1"}}"""), Stub<IStringResourceObtainer>.Of());
        var vm = new EarthquakeDetailsPageVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IFrameContainer>.Of(),
            quake, Stub<IEarthquakeService<EarthquakeNewsArticle>>.Of(), Stub<ISharingFileWindow>.Of());
        // Once loading ends without details, the downloading grid is hidden and the error grid
        // shown.
        await vm.OnBladePageLoadedAsync();
        Assert.Equal((Visibility.Collapsed, Visibility.Visible), (vm.EarthquakeDetailsDownloadingGridVisibility, vm.EarthquakeDownloadErrorMessageGridVisibility));
    }

    /// <summary>The gallery with its UI queue and background work run inline.</summary>
    class InlineGallery : PhotoGalleryVM
    {
        protected override DispatcherQueue CreateDispatcherQueue() => null!;
        protected override Task EnqueueAsync(Action action) { action(); return Task.CompletedTask; }
        protected override void Run(Action action) => action();
    }

    [Fact]
    public void Photo_gallery_shows_the_error_view_when_the_photo_server_fails()
    {
        // No load call follows: setting the provider starts the load, and the assertion right
        // after it shows the run is already complete.
        var gallery = new InlineGallery
        {
            PhotoProvider = Stub<IPhotoProvider>.With(("GetPhotosAsync", Task.FromResult<HttpStatusCodeResponse<string[]>?>(new(HttpStatusCode.InternalServerError, null))))
        };
        Assert.Equal((Visibility.Collapsed, Visibility.Visible), (gallery.LoadingVisibility, gallery.ExceptionVisibility));
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void Wildfire_reports_without_an_incident_web_section_or_a_point_of_origin_still_show(bool inciWeb, bool origin)
    {
        // Every detail section is present except one of InciWeb and the point of origin, which the
        // theory sets to null in turn.
        var report = new WildfireV5
        {
            Title = "Creek Fire",
            Details = new()
            {
                Behaviors = new(), Causes = new(), Measurements = new(), Incident = new(), Fuel = new(),
                InciWeb = inciWeb ? new() { Description = "Crews hold the line." } : null,
                POO = origin ? new() { State = "CA" } : null,
            },
        };
        var service = Stub<IWildfireService<WildfireV5, NewsArticle>>.With(("GetWildfireV5Async", Task.FromResult(report)));
        var fire = new Wildfire(JObject.Parse("""{"properties":{"detail":"https://fires.example/1"}}"""), Stub<IStringResourceObtainer>.Of());
        // There is no load call: the assertion right after construction shows the details are
        // already in place from the completed task.
        var vm = new WildFirePanelVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), fire, service, Stub<ISharingFileWindow>.Of());
        Assert.Equal((Visibility.Visible, Visibility.Collapsed), (vm.WildfireDetailsScrollViewerVisibility, vm.WildfireDownloadErrorMessageGridVisibility));
    }
}
