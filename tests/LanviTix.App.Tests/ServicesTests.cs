/*
 * Runs the app's service classes against a small HTTP listener on the loopback address, so each
 * test sees the exact requests a service sends and controls the answers it parses. Each test makes
 * its own Web with an answer function; the shared listener sends each request to the right Web by
 * the first path segment and records method, full URL, headers and body in Seen. Collaborators are
 * table stubs whose Values the tests read and change between calls. Process-wide state, such as
 * the static SystemInformation flags and UrlManager overrides, is set through reflection, and
 * OrdinaryLaunch puts the launch flags back to an ordinary later start.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Acme.Core.Geo;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Models.Registration;
using Microsoft.Extensions.Configuration;
using Microsoft.Windows.AppLifecycle;
using Newtonsoft.Json.Linq;
using Windows.Devices.Geolocation;
using Xunit;
using UrlManager = LanviTix.WinUI.UrlManager;

namespace LanviTix.App.Tests;

/// <summary>
/// 016 services (forecast, deep links, registration and licences, messages, the web clients,
/// notification tags, geolocation, presets, remote config) through their own classes over the
/// real HttpClientService, talking to a stand-in back end on 127.0.0.1. Collaborators that are
/// only interfaces here (settings, logger, sign-in) are answered from a table.
/// </summary>
public class ServicesTests
{
    // ---- Forecast ----

    [Fact]
    public async Task Forecast_is_requested_for_the_location_units_and_language_and_parsed()
    {
        // de-DE formats 47.5 as "47,5", so the expected query text shows that the coordinates are
        // written culture-invariantly.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // a decimal comma must not reach the query
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"LocationName\":\"Seattle\"}"));
        // The language "es-MX" is expected to reach the query as "es" only.
        var service = new ForecastService(web.Http, web.Url + "/v2", Stub<ILocationService>.Of(), language: "es-MX");

        // The service hands back the URL it built together with the parsed forecast, so the test
        // can compare it with what the listener received.
        var (forecast, url) = await service.GetForecastAsync(MeasurementSystemType.Metric, new Point(47.5, -122.25));

        Assert.Equal("Seattle", forecast.LocationName);
        // Query order is lat, lon, units, language, with the units in lower case.
        Assert.Equal(web.Url + "/v2?lat=47.5&lon=-122.25&units=metric&language=es", url);
        Assert.Equal(url, web.Seen.Single().Url);
        // The forecast request must ask caches not to answer it.
        Assert.True(web.Seen[0].Request.Headers.CacheControl!.NoCache);
    }

    // ---- Deep links ----

    [Theory]
    [InlineData("lanvitixent://forecast?lat=47.61&lng=-122.33", DeepLinkTargetType.Forecast)]
    [InlineData("lanvitixent://help/diagnosticreport", DeepLinkTargetType.Diagnostic)]
    [InlineData("lanvitixent://layers/orbital/activate/25544", DeepLinkTargetType.OrbitalActivate)]
    [InlineData("lanvitixent://layers", DeepLinkTargetType.Layers)]
    [InlineData("lanvitixent://layers/earthquakes/details?url=https://a.forecast-app.example/q/1", DeepLinkTargetType.MapObjectDetails_Earthquake)]
    [InlineData("lanvitixent://layers/earthquakes/details", DeepLinkTargetType.None)]                                  // url is required
    [InlineData("lanvitixent://layers/earthquakes/details?url=https://evil.example/q", DeepLinkTargetType.InvalidUrlParameter)]
    [InlineData("lanvitixent://layers/wildfires/details?v=4&url=https://forecast-app.example/f", DeepLinkTargetType.InvalidUrlParameter)]
    [InlineData("lanvitixent://layers/wildfires/details?v=6&url=https://evil.example/f", DeepLinkTargetType.UpdateRequired)] // a message keeps its target
    [InlineData("lanvitix://forecast", DeepLinkTargetType.None)]                                                        // another edition's scheme
    public void Deep_links_resolve_by_scheme_path_version_and_url_parameter(string uri, DeepLinkTargetType expected)
    {
        // Only the Enterprise edition's scheme is expected to resolve; the "lanvitix" case shows
        // that another edition's scheme gives None.
        var app = App(LanviTixAppType.Enterprise);
        var service = new DeepLinkService(Stub<ILanviTixLogger>.Of(), app);

        // Protocol builds activation arguments of kind Protocol carrying the URI, as the app
        // receives them at launch.
        service.CheckForDeepLink(Protocol(uri));

        Assert.Equal(expected, service.DeepLinkTarget);
        // Only forecast links carry a location, and only orbital activation links carry an id
        // parameter, so the extra checks apply just to those two targets.
        if (expected == DeepLinkTargetType.Forecast)
            Assert.Equal((true, 47.61, -122.33), (service.HasLocation, service.Latitude, service.Longitude));
        if (expected == DeepLinkTargetType.OrbitalActivate)
            Assert.Equal("25544", service.Parameters["id"]);
    }

    // ---- Device registration and licences ----

    [Fact]
    public async Task Device_registration_puts_the_install_and_a_refusal_leaves_the_device_unregistered()
    {
        // Every request is refused with 401, so the test checks both the request that was sent and
        // how the refusal is handled.
        var web = new Web((_, _) => (HttpStatusCode.Unauthorized, "{\"error\":\"bad key\"}"));
        var installId = Guid.NewGuid();
        // The install id is a fresh GUID so the body check below can see that it is sent in "N"
        // form.
        var client = Stub<IClientSettings>.With(("AppInstallationId", installId.ToString()), ("UserAgent", "LanviTixTests/1.0"),
            ("CryptographicId", "Y3J5cHRv"), ("UserAcmeMsalInfo", new UserAcmeMsalInfo()));
        var licence = Stub<ILicenseService>.Of();
        // The function key comes from configuration under DeviceReg_ApiAuthCode and must reach the
        // x-functions-key header.
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["DeviceReg_ApiAuthCode"] = "k-123" }).Build();
        var service = new DeviceRegistrationService(new InMemorySettingPersistance(), client, App(LanviTixAppType.Enterprise), Stub<ILanviTixLogger>.Of(), config,
            licence, Stub<IWinUISyncProvider>.Of(), Stub<IStringResourceObtainer>.Of(), web.Http, web.Url + "/install");

        // Exactly one request is expected, so a refusal is not retried within this call.
        var registered = await service.CheckAcmeRegistrationAsync();

        var put = web.Seen.Single();
        Assert.Equal((HttpMethod.Put, web.Url + "/install"), (put.Request.Method, put.Url));
        Assert.Equal("k-123", put.Request.Headers.GetValues("x-functions-key").Single());
        var body = JObject.Parse(put.Body!);
        // iid is the install GUID as 32 hex digits without hyphens, and cid is the cryptographic
        // id exactly as stored.
        Assert.Equal((installId.ToString("N"), "Y3J5cHRv"), ((string)body["iid"]!, (string)body["cid"]!));
        // After a refusal the call reports false and no registered URL is kept.
        Assert.False(registered);
        Assert.Null(service.DeviceRegisteredUrl);
    }

    [Fact]
    public void Licence_ids_raise_the_level_and_never_lower_it()
    {
        // In the Ad edition the enterprise id handling still raises consumer licence levels.
        var licences = NewLicenseService(LanviTixAppType.Ad);
        var seen = new List<LicenseLevelType>();
        licences.LicenseLevelChanged += (_, level) => seen.Add(level);

        // The six ids include a case variant of RemoveAds and an unknown one; the expected three
        // events show that only rises are announced.
        foreach (var id in new[] { "RemoveAds", "hurricanes", "removeads", "premiummonthly_promo2025", "lanvitixsubscription", "unknown" })
            licences.OverrideEnterpriseLicenseCheck(id);

        // RemoveAds, then DeprecatedPro from "hurricanes", then Premium; the lower-case repeat and
        // the last two ids raise no event.
        Assert.Equal([LicenseLevelType.RemoveAds, LicenseLevelType.DeprecatedPro, LicenseLevelType.Premium], seen);
        // The promo id still counts as a monthly premium licence.
        Assert.Equal(LicenseDurationType.Monthly, licences.PremiumLicenseDuration);
        // An Ad edition never gets a valid Enterprise level from these ids.
        Assert.False(licences.IsLicenseValid(LicenseLevelType.Enterprise));

        var enterprise = NewLicenseService(LanviTixAppType.Enterprise);
        // An id beginning "EntPrem" turns on the enterprise licence and the aviation licence
        // together.
        enterprise.OverrideEnterpriseLicenseCheck("EntPrem1-Site42");
        Assert.True(enterprise.IsEnterpriseActive && enterprise.IsAviationLicenseValid);
    }

    [Fact]
    public async Task Without_a_store_or_server_licence_the_level_stays_unpaid()
    {
        var licences = NewLicenseService(LanviTixAppType.Ad);

        // With no store and no server licence behind the stubs, building the licences leaves the
        // level at None.
        await licences.BuildActiveLicensesAsync();

        Assert.Equal(LicenseLevelType.None, licences.LicenseLevel);
        Assert.False(licences.IsPremiumSubcriptionActive);
    }

    // ---- Messages and what's new ----

    [Fact]
    public async Task Startup_messages_v3_are_read_into_banners_and_modals()
    {
        // b2 has a presentation value that the client does not know, yet it is still expected in
        // the list.
        var web = new Web((_, _) => (HttpStatusCode.OK,
            "{\"banners\":[{\"id\":\"b1\",\"presentation\":\"banner\",\"title\":\"Hi\"},{\"id\":\"b2\",\"presentation\":\"no-such\"}],\"modals\":[{\"id\":\"m1\",\"presentation\":\"modal\"}]}"));
        var service = new MessageService(web.Http, web.Url + "/v3", Stub<IClientSettings>.Of(), Stub<ILanviTixLogger>.Of());

        var container = await service.GetAcmeMessageV3ContainerAsync();

        // Banners keep the response order and are not filtered by presentation at this stage.
        Assert.Equal(["b1", "b2"], container!.Banners.Select(b => b.Id));
        Assert.Equal("m1", container.Modals.Single().Id);
        Assert.Equal(web.Url + "/v3", web.Seen.Single().Url);
    }

    [Fact]
    public async Task A_response_repeating_the_saved_modal_brings_its_new_banners_and_keeps_the_dismissal()
    {
        // Json makes a response with one banner and the same modal m1 each time, so only the
        // banner differs between the two answers.
        static string Json(string banner) => "{\"banners\":[{\"id\":\"" + banner + "\",\"presentation\":\"banner\"}],\"modals\":[{\"id\":\"m1\",\"presentation\":\"modal\"}]}";
        // The queue answers the first request with b1 and the second with b2.
        var answers = new Queue<string>([Json("b1"), Json("b2")]);
        var web = new Web((_, _) => (HttpStatusCode.OK, answers.Dequeue()));
        var service = new MessageService(web.Http, web.Url + "/v3", Stub<IClientSettings>.Of(), Stub<ILanviTixLogger>.Of());
        // The first fetch is turned into the saved logic container, the same shape the settings
        // keep between launches.
        var saved = new LanviTix.WinUI.Services.Messaging.Models.V3.AcmeMessageLogicContainerV3((await service.GetAcmeMessageV3ContainerAsync())!);
        // The saved modal is marked dismissed, so the merge must carry this flag into the new
        // container.
        saved.ModalInfo!.IsDismissed = true;
        var client = Stub<IClientSettings>.With(("CurrentAcmeMessageLogicContainerV3", saved));
        var manager = new MessageManager(service, client, Stub<ILanviTixLogger>.Of(), Stub<IWinUISyncProvider>.Of(), App(LanviTixAppType.Ad));
        // Without an ordinary launch, first-run or update flags left by another test could change
        // what StartProcessAsync does.
        OrdinaryLaunch();

        await manager.StartProcessAsync();

        var merged = manager.CurrentAcmeMessageLogicContainerV3!;
        // The second fetch brings banner b2 to the top, while m1, which is in both responses,
        // keeps its dismissal.
        Assert.Equal(("b2", true), (merged.BannerInfo!.Top!.AcmeMessageV3.Id, merged.ModalInfo!.IsDismissed));
    }

    [Fact]
    public async Task Whats_new_shows_the_first_unseen_banner_and_remembers_it()
    {
        var web = new Web((_, _) => (HttpStatusCode.OK,
            "{\"messages\":[{\"id\":\"seen\",\"presentation\":\"banner\"},{\"id\":\"new1\",\"presentation\":\"banner\"},{\"id\":\"new2\",\"presentation\":\"banner\"}]}"));
        // The messages endpoint is a UrlManager default, which a remote config may overwrite: here it points at the web.
        Newtonsoft.Json.JsonConvert.PopulateObject($"{{\"startupMessagesUrl\":\"{web.Url}/messages\"}}",
            typeof(LanviTix.WinUI.UrlManager).GetProperty("Overrides", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!);
        // Seen message ids are kept as a JSON array of ids under PastMsgs.
        var settings = new InMemorySettingPersistance();
        // "seen" is already recorded, so it must be skipped even though it comes first in the
        // response.
        settings.SetSetting("PastMsgs", "[\"seen\"]");
        var service = new WhatsNewService(App(LanviTixAppType.Ad), Stub<IClientSettings>.Of(), Stub<IIdentityServices>.Of(), Stub<IWinUISyncProvider>.Of(),
            Stub<ILanviTixLogger>.Of(), settings, null!, web.Http);
        var shown = new List<string>();
        using var _ = service.OnMessageBanner.Subscribe(m => shown.Add(m.Id));
        // The launch flags are reset so the first-run and update paths do not apply.
        OrdinaryLaunch();

        await service.ProcessMothershipStuffAsync();

        // Only the first unseen banner is announced; new2 waits for a later launch.
        Assert.Equal(["new1"], shown);
        Assert.Equal(["seen", "new1"], Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>((string)settings.GetSettingWithDefault("PastMsgs", "")));
    }

    // ---- Web clients: request building and response parsing ----

    [Fact]
    public async Task Earthquake_news_articles_are_read_field_by_field()
    {
        // A null imageUrl must stay null rather than turn into an empty string.
        var web = new Web((_, _) => (HttpStatusCode.OK, "[{\"title\":\"M5.1\",\"link\":\"https://n.example/1\",\"source\":\"USGS\",\"imageUrl\":null}]"));
        var article = (await new EarthquakeService(web.Http).GetEarthquakeNewsArticlesAsync(web.Url + "/news")).Single();
        Assert.Equal(("M5.1", "https://n.example/1", "USGS", null), (article.Title, article.Url, article.Source, article.ImageUrl));
        // A 502 answer is not parsed; it is expected to surface as HttpRequestException.
        var failing = new Web((_, _) => (HttpStatusCode.BadGateway, ""));
        await Assert.ThrowsAsync<HttpRequestException>(() => new EarthquakeService(failing.Http).GetEarthquakeNewsArticlesAsync(failing.Url + "/news"));
    }

    [Fact]
    public async Task Wildfire_detail_is_parsed_and_a_failure_carries_its_status()
    {
        // The display_title field is expected to map to Title.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"version\":\"5\",\"display_title\":\"Oak Fire\"}"));
        Assert.Equal("Oak Fire", (await new WildfireService(web.Http).GetWildfireV5Async(web.Url + "/1")).Title);
        var missing = new Web((_, _) => (HttpStatusCode.NotFound, ""));
        // The thrown exception carries the 404 in StatusCode, so callers can tell a missing fire
        // from other failures.
        var failed = await Assert.ThrowsAsync<HttpRequestException>(() => new WildfireService(missing.Http).GetWildfireV5Async(missing.Url + "/2"));
        Assert.Equal(HttpStatusCode.NotFound, failed.StatusCode);
    }

    [Fact]
    public async Task Satellite_is_looked_up_by_id_and_an_unknown_one_is_null()
    {
        // Only a URL ending in /25544 finds a satellite, so the test checks both the {0}
        // substitution and the not-found path.
        var web = new Web((url, _) => url.EndsWith("/25544") ? (HttpStatusCode.OK, "{\"id\":\"25544\",\"display_name\":\"ISS\"}") : (HttpStatusCode.NotFound, ""));
        var service = new SatelliteService(web.Http, web.Url + "/featured", web.Url + "/sat/{0}");
        Assert.Equal("ISS", (await service.GetSatelliteAsync("25544")).Name);
        // A 404 from the satellite lookup gives null instead of an exception.
        Assert.Null(await service.GetSatelliteAsync("1"));
    }

    [Fact]
    public async Task Power_outages_come_back_as_a_feature_collection()
    {
        // A GeoJSON FeatureCollection with two features is expected to give two features.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"type\":\"FeatureCollection\",\"features\":[{\"type\":\"Feature\",\"id\":\"o1\"},{\"type\":\"Feature\",\"id\":\"o2\"}]}"));
        var outages = await new PoweroutageService("LanviTixTests/1.0", web.Url + "/list", web.Http).GetPoweroutageFeatureCollectionAsync();
        Assert.Equal(2, outages.Features.Count);
    }

    [Fact]
    public async Task Spc_discussions_are_read_per_day()
    {
        // The keys day1 and day2 map to Day1Discussion and Day2Discussion.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"day1\":\"Severe storms likely\",\"day2\":\"Marginal\"}"));
        var service = new SpcCategoricalOutlookService(web.Http, web.Url + "/discussions", Stub<IClientSettings>.Of(), Stub<IMSAuthService>.Of(), Stub<ILanviTixLogger>.Of());
        var response = await service.GetDiscussionsAsync();
        Assert.Equal(("Severe storms likely", "Marginal"), (response.Model!.Day1Discussion, response.Model.Day2Discussion));
    }

    [Fact]
    public async Task Avalanche_is_fetched_under_the_base_url_and_missing_is_not_an_error()
    {
        // The zone id is appended under the base URL, so only /zones/z1 answers.
        var web = new Web((url, _) => url.EndsWith("/zones/z1") ? (HttpStatusCode.OK, "{\"type\":\"Feature\",\"id\":\"z1\"}") : (HttpStatusCode.NotFound, ""));
        var service = new AvalancheService(web.Http, Stub<IClientSettings>.Of(), Stub<ILanviTixLogger>.Of(), web.Url + "/zones");
        Assert.Equal("z1", (await service.GetAvalancheAsync("z1")).Model!.Id);
        var missing = await service.GetAvalancheAsync("z2");
        // A missing zone comes back as a response carrying 404 and no model, not as an exception.
        Assert.Equal((HttpStatusCode.NotFound, null), (missing.HttpStatusCode, missing.Model));
    }

    [Fact]
    public async Task Video_view_is_posted_to_the_registered_events_hub_with_its_signature()
    {
        var web = new Web((_, _) => (HttpStatusCode.Created, ""));
        // The events hub endpoint and signature come from the registration service's HubEndpoints,
        // not from the constructor's URLs.
        var hubs = new HubEndpoints { Events = new CommonProps { Endpoint = web.Url + "/events", Authorization = "SharedAccessSignature sr=hub&sig=abc" } };
        var service = new VideoService("LanviTixTests/1.0", "https://v.example/l", "https://v.example/l3", "https://v.example/c", "https://v.example/c3",
            Stub<IDeviceRegistrationService>.With(("HubEndpoints", hubs)), web.Http, "https://v.example/v/{0}", "https://v.example/w/{0}");
        var watcher = Guid.NewGuid();

        // The view is posted once; fromPushNotification is false here.
        var result = await service.PostVideoViewAsync("vid-7", watcher, "s-1", fromPushNotification: false);

        var post = web.Seen.Single();
        Assert.Equal((HttpStatusCode.Created, web.Url + "/events"), (result.HttpStatusCode!.Value, post.Url));
        Assert.Equal("SharedAccessSignature sr=hub&sig=abc", post.Request.Headers.Authorization!.ToString());
        var payload = JObject.Parse(post.Body!)["payload"]!;
        // The watcher GUID is sent as 32 hex digits under wid, with the video and session ids as
        // given.
        Assert.Equal((watcher.ToString("N"), "vid-7", "s-1"), ((string)payload["wid"]!, (string)payload["vid"]!, (string)payload["sid"]!));
    }

    [Fact]
    public async Task Webhooks_are_listed_with_the_scope_token_and_a_rejected_add_returns_the_reason()
    {
        // A request without a body is answered with a one-item list, and one with a body gets 400,
        // so the same Web serves both the list call and the add call.
        var web = new Web((url, body) => body is null
            ? (HttpStatusCode.OK, "[{\"id\":\"w1\",\"label\":\"Ops\",\"url\":null,\"latitude\":null,\"longitude\":null,\"place\":null,\"language\":null,\"enabled\":true}]")
            : (HttpStatusCode.BadRequest, "{\"error\":\"url\"}"));
        // The token echoes the scope it was asked for, so the Authorization header shows which
        // scope the service requested.
        var auth = Stub<IMSAuthService>.With(("GetAccessTokenForScopeAsync", (Func<object?[], object?>)(a => Task.FromResult("token-for-" + a[0]))));
        var service = new WebhookService(web.Http, "hooks.scope", "provision.scope", web.Url + "/provision", web.Url,
            Stub<IClientSettings>.Of(), auth, Stub<ILanviTixLogger>.Of());

        var list = await service.GetWebhooksAsync(includeKey: true);
        var added = await service.AddWebhookAsync(new WebhookResponse());

        // The list call goes under the base URL at /v2/webhooks, with include-key set in the
        // query.
        Assert.Equal(new Uri(web.Url + "/v2/webhooks?include-key=true"), web.Seen[0].Request.RequestUri);
        Assert.Equal("Bearer token-for-hooks.scope", web.Seen[0].Request.Headers.Authorization!.ToString());
        Assert.Equal("w1", list.Model!.Single().Id);
        // A rejected add gives 400 with no model, and the parsed error body is kept in its own
        // property.
        Assert.Equal((HttpStatusCode.BadRequest, null), (added.HttpStatusCode!.Value, added.Model));
        Assert.NotNull(added.WebhookProvision400ErrorResponse);
    }

    [Fact]
    public async Task Live_chat_access_uses_the_signed_in_token_and_an_empty_answer_fails()
    {
        // The chat access answer has a credential and a token type.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"credential\":\"c-1\",\"token_type\":\"Bearer\"}"));
        var auth = Stub<IMSAuthService>.With(("GetAccessTokenForScopeAsync", (Func<object?[], object?>)(_ => Task.FromResult("t-9"))));
        var service = new LiveVideoChatService(web.Http, "chat.scope", Stub<IClientSettings>.Of(), auth, null, web.Url, web.Url + "/snap", Stub<IDeviceRegistrationService>.Of());

        var access = await service.GetChatAccessAsync();

        Assert.Equal("c-1", access.Model!.Credential);
        Assert.Equal((web.Url + "/access", "Bearer t-9"), (web.Seen[0].Url, web.Seen[0].Request.Headers.Authorization!.ToString()));
        // A body holding only a space is expected to fail with InvalidOperationException rather
        // than give an empty access.
        var blank = new Web((_, _) => (HttpStatusCode.OK, " "));
        var empty = new LiveVideoChatService(blank.Http, "chat.scope", Stub<IClientSettings>.Of(), auth, null, blank.Url, blank.Url + "/snap", Stub<IDeviceRegistrationService>.Of());
        await Assert.ThrowsAsync<InvalidOperationException>(() => empty.GetChatAccessAsync());
    }

    [Fact]
    public async Task A_weather_warning_is_fetched_again_after_a_call_without_an_id()
    {
        // Every request to this Web returns the same warning JSON.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"id\":\"w1\"}"));

        // Three calls for the same URL: one with the id, one with an empty id, then one with the
        // id again.
        await web.Http.GetRawWeatherWarningAsync(web.Url + "/w1", "w1");
        await web.Http.GetRawWeatherWarningAsync(web.Url + "/w1", "");

        // The last call with the id must return the body text, which shows that the call with an
        // empty id did not leave the warning out of reach.
        Assert.Equal("{\"id\":\"w1\"}", await web.Http.GetRawWeatherWarningAsync(web.Url + "/w1", "w1"));
    }

    [Fact]
    public async Task Route_is_requested_with_decimal_points_under_a_decimal_comma_culture()
    {
        // de-DE would write 47.6 as "47,6"; the expected URL shows invariant formatting with six
        // decimals.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"points\":\"_p~iF~ps|U\"}"));
        var overrides = typeof(UrlManager).GetProperty("Overrides", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        // RouteCastRootUrl is overridden on UrlManager's static Overrides, so the change stays for
        // the rest of the process.
        overrides.GetType().GetProperty("RouteCastRootUrl")!.SetValue(overrides, web.Url + "/");
        var vehicle = new LanviTix.WinUI.Core.Models.RoadWeather.Vehicle { TripStartPoint = new() { Point = new Point(47.6, -122.3) }, TripEndPoint = new() { Point = new Point(45.5, -122.7) } };

        await new RouteWXService(web.Http, Stub<ILanviTixLogger>.Of()).RecalculateRouteAsync(Stub<LanviTix.WinUI.Core.Interfaces.Presentation.IRouteCastViewModel>.Of(), vehicle);

        // Origin and destination are written to six decimal places, followed by the fixed route
        // engine.
        Assert.Equal(web.Url + "/driving_route?origin=47.600000,-122.300000&destination=45.500000,-122.700000&routeEngine=azure", web.Seen.Single().Url);
    }

    // ---- Notification tags ----

    [Fact]
    public async Task Push_tags_go_under_the_install_and_revision_which_advances_only_on_success()
    {
        // The answer function reads answer when each request arrives, so changing the variable
        // switches the status for later calls.
        var answer = HttpStatusCode.OK;
        var web = new Web((_, _) => (answer, ""));
        var client = Stub<IClientSettings>.With(("AppInstallationId", "inst-1"), ("UserAgent", "LanviTixTests/1.0"), ("PushNotificationTagsRevisionNumber", 3));
        var service = new NotificationTagService(web.Http, web.Url, client, Stub<ITectonicSettings>.Of(), App(LanviTixAppType.Enterprise),
            Stub<ILanviTixLogger>.Of(), Stub<IIdentityServices>.Of());

        await service.UpdatePushAlertTagsAsync(["tornado", "hail"], "fr-CA");
        // The next update is answered 409, which must throw and must not advance the revision.
        answer = HttpStatusCode.Conflict;
        await Assert.ThrowsAsync<HttpRequestException>(() => service.UpdatePushAlertTagsAsync(["tornado"], "ja-JP"));

        // The first update uses revision 3 and the second uses 4, so one success moved the
        // revision up by one.
        Assert.Equal([web.Url + "/tags/windows/inst-1/3", web.Url + "/tags/windows/inst-1/4"], web.Seen.Select(s => s.Url));
        // "fr-CA" goes out as "en" while "ja-JP" goes out as "ja".
        Assert.Equal(["en", "ja"], web.Seen.Select(s => s.Request.Headers.GetValues("x-mrs-tags-language").Single()));
        Assert.Equal("[\"tornado\",\"hail\"]", web.Seen[0].Body);
        // The stored revision ends at 4: raised after the success and left alone after the 409.
        Assert.Equal(4, Stub<IClientSettings>.Get(client).Values["PushNotificationTagsRevisionNumber"]);
    }

    [Fact]
    public async Task Device_position_is_sent_rounded_with_the_platform_and_subscriber_flag()
    {
        var web = new Web((_, _) => (HttpStatusCode.OK, ""));
        var client = Stub<IClientSettings>.With(("AppInstallationId", "inst-2"), ("PushToken", new Uri("https://wns.example/t/1")),
            ("PushNotificationLastOpen", new DateTimeOffset(2026, 1, 2, 3, 4, 5, TimeSpan.Zero)));
        var identity = Stub<IIdentityServices>.With(("LicenseService", Stub<ILicenseService>.With(("LicenseLevel", LicenseLevelType.Premium))));
        var service = new NotificationTagService(web.Http, web.Url, client, Stub<ITectonicSettings>.Of(), App(LanviTixAppType.Enterprise),
            Stub<ILanviTixLogger>.Of(), identity);

        // The position is sent once; the listener sees only this request.
        await service.UpdateCurrentPositionAsync(new Point(47.61234, -122.33389));
        // A point at 0,0 is refused with ArgumentException before any request is sent, which is
        // why a single PUT is expected.
        await Assert.ThrowsAsync<ArgumentException>(() => service.UpdateCurrentPositionAsync(new Point(0, 0)));

        var put = web.Seen.Single();
        Assert.Equal((web.Url + "/devices", "inst-2"), (put.Url, put.Request.Headers.GetValues("x-mrs-device-id").Single()));
        var body = JsonRead(put.Body!);
        // Latitude and longitude are rounded to three decimals, so 47.61234 becomes 47.612 and
        // -122.33389 becomes -122.334; a Premium level sets isSubscriber to true.
        Assert.Equal((47.612, -122.334, "windows.native", true, "2026-01-02T03:04:05Z"),
            ((double)body["lat"]!, (double)body["lon"]!, (string)body["platform"]!, (bool)body["isSubscriber"]!, (string)body["lastOpen"]!));
    }

    // ---- Geolocation manager ----

    [Fact]
    public async Task Map_centres_on_the_fixed_location_then_the_external_feed_then_the_device()
    {
        // The fixed location starts switched off, so the first update must not use it.
        var client = Stub<IClientSettings>.With(("IsFixedLocationEnabled", false), ("FixedLocationPoint", new Point(40, -105)));
        var tectonic = Stub<ITectonicSettings>.Of();
        var feed = Stub<IExternalLocationFeed>.With(("State", ExternalLocationFeedState.Disabled), ("CurrentLocationPoint", new Point(51.5, -0.1)));
        var device = Stub<IDeviceGeolocatorService>.With(("LocationStatus", PositionStatus.Ready),
            ("GetGeopositionAsync", (Func<object?[], object?>)(_ => Task.FromResult<Acme.Core.IPoint?>(new Point(47.6, -122.3)))));
        var manager = new DeviceGeolocatorManager(client, tectonic, Stub<ILanviTixLogger>.Of(), device, new InMemorySettingPersistance(), Stub<INotificationTagManager>.Of(),
            SyncNow(), Stub<INetworkMonitor>.Of(), feed);
        var centres = new List<(double, double)>();
        // SetMapCenter is added after the manager is built and records each centre it is asked to
        // set.
        Stub<ITectonicSettings>.Get(tectonic).Values["SetMapCenter"] = (Func<object?[], object?>)(a => { var p = (Acme.Core.IPoint)a[0]!; centres.Add((p.Lat, p.Lon)); return null; });

        // With no fixed location and the feed disabled, the device position 47.6, -122.3 is used.
        await manager.UpdateLocationAsync();
        // The feed state is read again on each update, so connecting it makes the next call use
        // the feed's point.
        Stub<IExternalLocationFeed>.Get(feed).Values["State"] = ExternalLocationFeedState.Connected;
        await manager.UpdateLocationAsync();
        // Turning the fixed location on takes over from the connected feed.
        Stub<IClientSettings>.Get(client).Values["IsFixedLocationEnabled"] = true;
        await manager.UpdateLocationAsync();

        // The three centres show the order of preference: fixed location first, then a connected
        // external feed, then the device.
        Assert.Equal([(47.6, -122.3), (51.5, -0.1), (40, -105)], centres);
    }

    [Fact]
    public async Task Starting_the_geolocator_with_access_allowed_handles_each_device_heading_once()
    {
        // The device is not initialised at first, but access is allowed, so starting the
        // geolocator must still reach the compass.
        var (manager, headings, _) = Geolocator(PositionStatus.NotInitialized, ExternalLocationFeedState.Disabled, fixedLocation: false);

        await manager.StartGeoLocatorAsync();

        Assert.Equal([90.0], headings);
    }

    [Fact]
    public async Task Device_headings_are_used_while_the_external_feed_is_disconnected()
    {
        // A disconnected feed counts as no feed, so device headings are used.
        var (manager, headings, _) = Geolocator(PositionStatus.Ready, ExternalLocationFeedState.Disconnected, fixedLocation: false);

        await manager.StartGeoLocatorAsync();

        Assert.Equal([90.0], headings);
    }

    [Fact]
    public async Task A_fixed_location_is_available_while_the_geolocator_is_not_ready()
    {
        // The device is not ready, but the fixed location alone makes the manager ready and marks
        // the location available.
        var (manager, _, client) = Geolocator(PositionStatus.NotInitialized, ExternalLocationFeedState.Disabled, fixedLocation: true);

        await manager.StartGeoLocatorAsync();

        Assert.True(manager.IsReady);
        Assert.Equal(true, Stub<IClientSettings>.Get(client).Values["IsCurrentLocationAvailable"]);
    }

    /// <summary>A manager over a device whose access is Allowed and whose compass reads 90, recording the headings set.</summary>
    private static (DeviceGeolocatorManager, List<double?>, IClientSettings) Geolocator(PositionStatus status, ExternalLocationFeedState feedState, bool fixedLocation)
    {
        // The fixed point is always set; the flag alone decides whether it is used.
        var client = Stub<IClientSettings>.With(("IsFixedLocationEnabled", fixedLocation), ("FixedLocationPoint", new Point(40, -105)));
        var headings = new List<double?>();
        // Each heading handed to SetHeading is recorded, including nulls, so a count greater than
        // one would show a heading handled twice.
        var tectonic = Stub<ITectonicSettings>.With(("SetHeading", (Func<object?[], object?>)(a => { headings.Add((double?)a[0]); return null; })));
        var device = Stub<IDeviceGeolocatorService>.With(("LocationStatus", status), ("GeolocationAccessStatus", GeolocationAccessStatus.Allowed), ("CurrentHeading", (double?)90.0),
            ("GetGeopositionAsync", (Func<object?[], object?>)(_ => Task.FromResult<Acme.Core.IPoint?>(new Point(47.6, -122.3)))));
        var manager = new DeviceGeolocatorManager(client, tectonic, Stub<ILanviTixLogger>.Of(), device, new InMemorySettingPersistance(), Stub<INotificationTagManager>.Of(),
            SyncNow(), Stub<INetworkMonitor>.Of(), Stub<IExternalLocationFeed>.With(("State", feedState)));
        return (manager, headings, client);
    }

    // ---- Place names ----

    [Fact]
    public async Task A_failed_place_name_lookup_is_tried_again_rather_than_answered_from_the_cache()
    {
        // Every HTTP call throws, as if the device were offline.
        var http = Stub<IHttpClientService>.With(("GetDataAsync", (Func<object?[], object?>)(_ => throw new HttpRequestException("offline"))));
        var service = new LocationService("maps-key", "geo-key", http, Stub<ILanviTixLogger>.Of());

        string[] names = [await service.GetLocationNameAsync(47.6, -122.3), await service.GetLocationNameAsync(47.6, -122.3)];

        // Both lookups are expected to give "Location N/A", so a failed lookup is not kept as an
        // answer for the same point.
        Assert.Equal(["Location N/A", "Location N/A"], names);
    }

    // ---- Presets ----

    [Fact]
    public void A_saved_preset_puts_the_captured_settings_back()
    {
        // The client and map settings hold the values that the preset will capture.
        var client = Stub<IClientSettings>.With(("IsBladePinned", true), ("IsSatelliteViewOn", true));
        var tectonic = Stub<ITectonicSettings>.With(("MapZoom", 6.5f), ("MapCenterLatitude", 35.0), ("MapCenterLongitude", -97.0), ("AnimationType", AnimationType.HdRadar));
        var scenes = new ScenesService(client, tectonic, new SceneSettingsMapper(), Stub<ILanviTixLogger>.Of(), SyncNow(), Stub<ICommandBarVM>.Of(), Stub<IStringResourceObtainer>.Of());
        var name = "storm watch " + Guid.NewGuid().ToString("N");
        scenes.SavePreset(name);
        var saved = scenes.Favorites.Single(s => s.Name == name);
        var centres = new List<(double, double)>();
        // The captured values are removed from the stub tables, so the assertions below can only
        // pass if ApplySettings writes them back.
        foreach (var (values, key) in new[] { (Stub<IClientSettings>.Get(client).Values, "IsBladePinned"), (Stub<IClientSettings>.Get(client).Values, "IsSatelliteViewOn"),
                                              (Stub<ITectonicSettings>.Get(tectonic).Values, "MapZoom"), (Stub<ITectonicSettings>.Get(tectonic).Values, "AnimationType") })
            values.Remove(key);
        // The map centre is applied through SetMapCenter, which is recorded here instead of being
        // read back as a value.
        Stub<ITectonicSettings>.Get(tectonic).Values["SetMapCenter"] = (Func<object?[], object?>)(a => { var p = (Acme.Core.IPoint)a[0]!; centres.Add((p.Lat, p.Lon)); return null; });

        // A preset is applied by its Id, which also makes it the selected preset.
        scenes.ApplySettings(saved.Id);

        Assert.Same(saved, scenes.SelectedPreset);
        Assert.Equal((true, true), ((bool)Stub<IClientSettings>.Get(client).Values["IsBladePinned"]!, (bool)Stub<IClientSettings>.Get(client).Values["IsSatelliteViewOn"]!));
        Assert.Equal((6.5f, AnimationType.HdRadar), ((float)Stub<ITectonicSettings>.Get(tectonic).Values["MapZoom"]!, (AnimationType)Stub<ITectonicSettings>.Get(tectonic).Values["AnimationType"]!));
        // The centre is set once, to the saved latitude and longitude.
        Assert.Equal([(35, -97)], centres);
        // DeleteCurrentPreset removes the selected preset from the favourites.
        scenes.DeleteCurrentPreset();
        Assert.DoesNotContain(saved, scenes.Favorites);
    }

    // ---- Remote config overrides ----

    [Theory]
    [InlineData(LanviTixAppType.Ad, "IsGaleFeatureEnabled")]
    [InlineData(LanviTixAppType.None, "IsHailFeatureActivated")]       // in-house
    [InlineData(LanviTixAppType.Enterprise, "IsWebhooksActivated")]
    public async Task Remote_config_takes_the_parameter_set_of_the_edition(LanviTixAppType edition, string flagOn)
    {
        // Set writes the parameter's value as a JSON string that holds JSON, the form a remote
        // config default value takes.
        static string Set(string flag) => "{\"defaultValue\":{\"value\":" + Newtonsoft.Json.JsonConvert.ToString("{\"featureSettingOverrides\":{\"" + flag + "\":true}}") + "}}";
        // Five parameter sets, each turning on a different flag, so only the set chosen for the
        // edition can switch its flag on.
        var json = "{\"parameters\":{\"Win\":" + Set("IsGaleFeatureEnabled") + ",\"WinTest\":" + Set("IsLiveVideoChatActivated") +
                   ",\"WinInHouse\":" + Set("IsHailFeatureActivated") + ",\"WinEnt\":" + Set("IsWebhooksActivated") + ",\"WinEntTest\":" + Set("IsPanelPlacementActivated") + "}}";
        var web = new Web((_, _) => (HttpStatusCode.OK, json));
        // The service account stream supplies only the project id, which goes into the request
        // path.
        var remote = new TokenlessFirebase(web, Stub<IStreamProvider>.With(("CreateStream", (Func<object?[], object?>)(_ => new MemoryStream(Encoding.UTF8.GetBytes("{\"project_id\":\"lanvitix-test\"}"))))));
        var client = Stub<IClientSettings>.Of();
        var manager = new ConfigOverrideManager(Stub<ILanviTixLogger>.Of(), AppConfig(edition), client, Stub<ITectonicSettings>.Of(), remote);

        await manager.StartAsync();

        Assert.Equal((web.Url + "/v1/projects/lanvitix-test/remoteConfig", "Bearer firebase-token"), (web.Seen[0].Url, web.Seen[0].Request.Headers.Authorization!.ToString()));
        // The five flags are read back from the client stub's table, and only values that are
        // exactly true count.
        var on = new[] { "IsGaleFeatureEnabled", "IsHailFeatureActivated", "IsWebhooksActivated", "IsLiveVideoChatActivated", "IsPanelPlacementActivated" }
            .Where(f => Stub<IClientSettings>.Get(client).Values.TryGetValue(f, out var v) && v is true);
        // The edition chooses exactly one set: Ad reads Win, None reads WinInHouse and Enterprise
        // reads WinEnt.
        Assert.Equal([flagOn], on);
    }

    [Fact]
    public async Task Remote_config_without_the_editions_parameter_changes_nothing()
    {
        // An empty parameters object means there is no set for the edition.
        var web = new Web((_, _) => (HttpStatusCode.OK, "{\"parameters\":{}}"));
        var remote = new TokenlessFirebase(web, Stub<IStreamProvider>.With(("CreateStream", (Func<object?[], object?>)(_ => new MemoryStream(Encoding.UTF8.GetBytes("{\"project_id\":\"p\"}"))))));
        var client = Stub<IClientSettings>.Of();

        await new ConfigOverrideManager(Stub<ILanviTixLogger>.Of(), AppConfig(LanviTixAppType.Enterprise), client, Stub<ITectonicSettings>.Of(), remote).StartAsync();

        // No setting whose name starts with "Is" may be written when the edition has no parameter.
        Assert.DoesNotContain(Stub<IClientSettings>.Get(client).Values.Keys, k => k.StartsWith("Is"));
    }

    [Fact]
    public async Task Remote_config_reads_a_default_value_given_as_an_object()
    {
        // Here value is a JSON object rather than a string holding JSON, and it must be read the
        // same way.
        var json = "{\"parameters\":{\"WinEnt\":{\"defaultValue\":{\"value\":{\"featureSettingOverrides\":{\"IsWebhooksActivated\":true}}}}}}";
        var web = new Web((_, _) => (HttpStatusCode.OK, json));
        var remote = new TokenlessFirebase(web, Stub<IStreamProvider>.With(("CreateStream", (Func<object?[], object?>)(_ => new MemoryStream(Encoding.UTF8.GetBytes("{\"project_id\":\"p\"}"))))));
        var client = Stub<IClientSettings>.Of();

        await new ConfigOverrideManager(Stub<ILanviTixLogger>.Of(), AppConfig(LanviTixAppType.Enterprise), client, Stub<ITectonicSettings>.Of(), remote).StartAsync();

        Assert.Equal(true, Stub<IClientSettings>.Get(client).Values["IsWebhooksActivated"]);
    }

    // ---- App updates ----

    [Theory]
    [InlineData("10.3.0", "10.9.2")] // a stored minor above 8
    [InlineData("10.1.0", "11.2.0")] // into the next major
    public async Task Settings_migration_after_an_update_comes_to_an_end(string previous, string current)
    {
        // V turns "a.b.c" into a PackageVersion with revision 0.
        static Windows.ApplicationModel.PackageVersion V(string v) { var p = v.Split('.').Select(ushort.Parse).ToArray(); return new(p[0], p[1], p[2], 0); }
        // The update state is static on SystemInformation, so it is set through reflection before
        // the service reads it.
        foreach (var (name, value) in new (string, object)[] { ("IsAppUpdated", true), ("PreviousVersion", V(previous)), ("CurrentVersion", V(current)) })
            typeof(LanviTix.WinUI.Core.StaticHelpers.SystemInformation).GetProperty(name)!.SetValue(null, value);
        var service = new AppUpdateService(Stub<ILanviTixLogger>.Of(), Stub<IClientSettings>.Of(), Stub<ITectonicSettings>.Of());

        // The updates run on the thread pool so a loop that never ends cannot block the test
        // thread.
        var run = Task.Run(service.RunUpdates);

        // WhenAny returns the run task only if it ends within five seconds; otherwise the delay
        // wins and the assertion fails.
        Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(5))));
        // The launch flags are reset so the "just updated" state does not reach later tests.
        OrdinaryLaunch();
    }

    // ---- Endpoint defaults ----

    [Fact]
    public async Task The_default_endpoints_build_the_services_as_the_app_does_and_shape_their_requests()
    {
        var web = new Web((_, _) => (HttpStatusCode.OK, "{}"));
        // As AppStartupCoordinator builds them from UrlManager, each default's host put on the web as a remote config would
        // (an empty or relative default throws here); the default's path and placeholder are kept.
        string OnWeb(string url) => web.Url + url[new Uri(url).GetLeftPart(UriPartial.Authority).Length..];
        // The geocoder and satellite services are built from the app's default URLs, with only
        // scheme and host moved onto the local listener.
        var location = new LanviTix.WinUI.Services.Classes.LocationServices.InHouseLocationService(web.Http, "geo-key", OnWeb(UrlManager.InHouseGeoCodesBaseUrl));
        var satellites = new SatelliteService(web.Http, OnWeb(UrlManager.SatelliteFeaturedUrl), OnWeb(UrlManager.SatelliteGetSatelliteUrl));

        await location.GetLocationResultsAsync("Seattle", "en", new Point(47.6, -122.3));
        await satellites.GetSatelliteAsync("25544");

        // The geocoding request is expected to keep a path ending in /location from the default.
        Assert.EndsWith("/location", new Uri(web.Seen[0].Url).AbsolutePath);
        Assert.EndsWith("/25544", web.Seen[1].Url);
    }

    // ---- helpers ----

    /// <summary>The Firebase client as the app makes it, minus the Google token exchange (a signed JWT sent to Google).</summary>
    private sealed class TokenlessFirebase(Web web, IStreamProvider serviceAccount)
        : FirebaseRemoteConfigService(web.Http, serviceAccount, "5.0.0", urlRemoteConfigApi: web.Url + "/")
    {
        /// <summary>
        /// Returns a fixed token instead of exchanging the service account for one, so no request
        /// leaves the machine; the test checks that it is sent as a Bearer header.
        /// </summary>
        protected override Task<string> GetAccessTokenAsync(Stream stream) => Task.FromResult("firebase-token");
    }

    /// <summary>A back end on 127.0.0.1 that the real HttpClientService reaches over its own sockets: each Web
    /// answers the requests under its own path (Url) from the test's function and keeps what was sent.</summary>
    private sealed class Web
    {
        /// <summary>
        /// All Web instances in the process, keyed by their path segment, so the one listener can
        /// route each request.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Web> Webs = new();
        /// <summary>
        /// Started on first use of Web; every Web shares this root.
        /// </summary>
        private static readonly string Root = Listen();
        /// <summary>
        /// Takes the full URL and the body, which is null when there is none, and returns the
        /// status and text to send back.
        /// </summary>
        private readonly Func<string, string?, (HttpStatusCode, string)> _answer;

        public Web(Func<string, string?, (HttpStatusCode, string)> answer)
        {
            _answer = answer;
            // The key is the number of Webs made so far, so each new Web gets the next number as
            // its path segment.
            var id = Webs.Count.ToString();
            Webs[id] = this;
            // Services built with Url send their requests under this Web's segment.
            Url = $"{Root}/{id}";
        }
        public string Url { get; }
        /// <summary>
        /// Each Web has its own real HttpClientService, so tests never share a client.
        /// </summary>
        public HttpClientService Http { get; } = new("LanviTixTests/1.0", 10, new ConfigurationBuilder().Build());
        /// <summary>
        /// Filled by the listener in arrival order, which the tests index into.
        /// </summary>
        public List<(HttpRequestMessage Request, string Url, string? Body)> Seen { get; } = [];

        private static string Listen()
        {
            // Port 0 lets the system choose a free port; the probe is stopped straight away so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var root = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
            probe.Stop();
            // HttpListener takes the prefix with a trailing slash, so every path under the root
            // reaches it.
            var listener = new HttpListener();
            listener.Prefixes.Add(root + "/");
            listener.Start();
            // A background loop serves one request at a time for the rest of the process.
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    var request = context.Request;
                    var url = root + request.RawUrl;
                    // Requests without a body record null, which lets answer functions tell a GET
                    // from a POST or PUT.
                    var body = request.HasEntityBody ? await new StreamReader(request.InputStream).ReadToEndAsync() : null;
                    // The request is copied into an HttpRequestMessage so tests can read method,
                    // URI and headers with the usual API.
                    var sent = new HttpRequestMessage(new HttpMethod(request.HttpMethod), url);
                    // TryAddWithoutValidation keeps header values as received, so values that
                    // HttpClient would reject still reach the assertions.
                    foreach (var name in request.Headers.AllKeys) sent.Headers.TryAddWithoutValidation(name!, request.Headers.GetValues(name!)!);
                    // Segments[1] is the Web's number followed by "/", which is trimmed to match
                    // the key given in the constructor.
                    var web = Webs[request.Url!.Segments[1].TrimEnd('/')];
                    web.Seen.Add((sent, url, body));
                    // The request is recorded before answering, so it shows in Seen even when the
                    // answer is an error status.
                    var (code, text) = web._answer(url, body);
                    context.Response.StatusCode = (int)code;
                    // The answer is written as UTF-8 text; an empty string sends an empty body.
                    await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(text));
                    // Closing the response sends it and lets the loop take the next request.
                    context.Response.Close();
                }
            });
            return root;
        }
    }

    /// <summary>
    /// None stands for the in-house edition; no edition is a store release.
    /// </summary>
    private static ILanviTixAppConfig AppConfig(LanviTixAppType type) => Stub<ILanviTixAppConfig>.With(("AppType", type),
        ("IsInHouse", type == LanviTixAppType.None), ("IsEnterprise", type == LanviTixAppType.Enterprise), ("IsPro", type == LanviTixAppType.Pro),
        ("ShowAds", type == LanviTixAppType.Ad), ("IsStoreRelease", false));

    /// <summary>
    /// UpdateMessages returns no dialogs, so code that shows update messages has nothing to
    /// display.
    /// </summary>
    private static ILanviTixApp App(LanviTixAppType type) => Stub<ILanviTixApp>.With(("AppConfiguration", AppConfig(type)),
        ("UpdateMessages", (Func<object?[], object?>)(_ => Array.Empty<Microsoft.UI.Xaml.Controls.ContentDialog>())));

    /// <summary>A sync provider that runs queued work at once (the tests have no UI thread).</summary>
    private static IWinUISyncProvider SyncNow() => Stub<IWinUISyncProvider>.With(
        ("TryEnqueue", (Func<object?[], object?>)(a => { ((Microsoft.UI.Dispatching.DispatcherQueueHandler)a[0]!)(); return true; })));

    /// <summary>
    /// DateParseHandling.None keeps date strings as text, so lastOpen can be compared with the
    /// exact string that was sent.
    /// </summary>
    private static JObject JsonRead(string json)
        => (JObject)JToken.ReadFrom(new Newtonsoft.Json.JsonTextReader(new StringReader(json)) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None });

    /// <summary>An ordinary later launch (not the first run, not just updated, ninth start), as SystemInformation records it at start-up.</summary>
    private static void OrdinaryLaunch()
    {
        // These statics are process-wide, so a test that changes them, or that depends on their
        // values, calls this to reset them.
        foreach (var (name, value) in new (string, object)[] { ("IsFirstRun", false), ("IsAppUpdated", false), ("LaunchCount", 9) })
            typeof(LanviTix.WinUI.Core.StaticHelpers.SystemInformation).GetProperty(name)!.SetValue(null, value);
    }

    private static ActivationArgsInfo Protocol(string uri)
    {
        // ActivationArgsInfo has no public constructor, so it is made through the non-public one.
        var info = (ActivationArgsInfo)Activator.CreateInstance(typeof(ActivationArgsInfo), nonPublic: true)!;
        // Kind and ProtocolUri are set through reflection to look like a protocol activation.
        typeof(ActivationArgsInfo).GetProperty(nameof(ActivationArgsInfo.Kind))!.SetValue(info, ExtendedActivationKind.Protocol);
        typeof(ActivationArgsInfo).GetProperty(nameof(ActivationArgsInfo.ProtocolUri))!.SetValue(info, new Uri(uri));
        return info;
    }

    /// <summary>
    /// LicenseService as the app builds it. SettingsManager reads Application.Current in its
    /// constructor, so the one handed in here is an uninitialised instance holding only the tectonic
    /// settings that LicenseService writes to.
    /// </summary>
    private static LicenseService NewLicenseService(LanviTixAppType type)
    {
        // The instance is made without running any constructor, so none of its fields is set apart
        // from the one below.
        var settingsManager = (SettingsManager)RuntimeHelpers.GetUninitializedObject(typeof(SettingsManager));
        // Only _tecSet is filled, which is all that LicenseService uses from the settings manager.
        typeof(SettingsManager).GetField("_tecSet", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(settingsManager, Stub<ITectonicSettings>.Of());
        // A fresh JoinableTaskContext supplies a factory with no main thread attached, since the
        // tests run without a UI thread.
        var sync = Stub<IWinUISyncProvider>.With(("JoinableTaskFactory", new Microsoft.VisualStudio.Threading.JoinableTaskContext().Factory));
        return new LicenseService(App(type), Stub<ILanviTixLogger>.Of(), Stub<IClientSettings>.Of(), sync, Stub<ITectonicSettings>.Of(), settingsManager);
    }

    // ---- Photo share, map share ----

    [Fact]
    public async Task Photo_share_hands_callers_the_statuses_they_switch_on()
    {
        // Three answers in order: one for the upload and one for each profile call.
        var answers = new Queue<HttpStatusCode>([HttpStatusCode.Accepted, HttpStatusCode.Forbidden, HttpStatusCode.InternalServerError]);
        var web = new Web((_, _) => (answers.Dequeue(), "\"ok\""));
        var service = new LanviTix.WinUI.Presentation.Services.PhotoShareService(web.Http, "profile.scope", "assets.scope", Stub<IClientSettings>.Of(),
            Stub<IMSAuthService>.Of(), Stub<ILanviTixLogger>.Of(), web.Url, web.Url, web.Url, web.Url, web.Url, web.Url);

        // The upload's 202 comes back in the result for the caller to act on.
        Assert.Equal(HttpStatusCode.Accepted, (await service.UploadPhotoAsync(new() { ImageBinary = [] })).HttpStatusCode);
        // A 403 on a profile put is returned as a status rather than thrown.
        Assert.Equal(HttpStatusCode.Forbidden, (await service.PutProfileAsync(new())).HttpStatusCode);
        // A 500 is thrown as HttpResponseException carrying the code.
        Assert.Equal(HttpStatusCode.InternalServerError, (await Assert.ThrowsAsync<Acme.Core.HttpResponseException>(() => service.PutProfileAsync(new()))).Code);
    }

    [Fact]
    public async Task Sharing_before_the_map_is_loaded_ends_the_share_so_it_can_be_tried_again()
    {
        var generator = new LanviTix.WinUI.Presentation.Classes.MapShareFileGen.MapShareFileGenerator();
        // The only image generator reports the map as not loaded, so neither share can produce an
        // image.
        generator.AddMapImageGenerator(Stub<TectonicWinUI.Interfaces.IMapImageGenerator>.With(("IsTectonicLoaded", false), ("TectonicSettings", Stub<ITectonicSettings>.Of())));
        var vm = new LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM(Stub<ILanviTixLogger>.Of(),
            Stub<IStringResourceObtainer>.Of(), Stub<IClientSettings>.Of(), Stub<ITectonicSettings>.Of(), Stub<LanviTix.WinUI.Core.Interfaces.PageNavigation.IFrameContainer>.Of(),
            DetailPagesTests.InlineUi(), Stub<ISharingFileWindow>.Of(), generator);

        // Both shares are attempted before the map is ready; neither may leave the share marked as
        // running.
        await vm.ShareImageAsync();
        await vm.ShareAnimationAsync();

        // The animation share is no longer executing afterwards, so the user can try it again.
        Assert.True(vm.IsShareAnimationNotExecuting);
    }
}
