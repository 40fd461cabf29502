/*
 * Hosts an HTML ad page and decides whether it or a regular video player is shown. Once
 * IsAdAvailable is true and VASTUrl is set, a change to either loads a packaged HTML template,
 * inserts the VAST URL into it as a JSON string and publishes the result through AdPageHtml. JSON
 * messages from the page enter through OnPlayerMessage, are mapped to an AdVideoPlayerStatus and
 * raised as AdMessageReceived, then as AdClicked or StatusChanged. Commands for the page leave as
 * PlayerCommandRequested events, and the two visibility properties are derived from IsAdAvailable
 * and Status.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Video.AdVideoPlayer;
using LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using ReactiveUI;
using System.Text.Json;
using System.Text.RegularExpressions;
using Windows.Storage;

namespace LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer;

public partial class AdVideoPlayerVM : LanviTixViewModel
{
    private const string HtmlTemplateUri = "ms-appx:///LanviTix.WinUI.Presentation/Controls/Video/AdVideoPlayer/adVideoPlayer.html";
    /// <summary>
    /// Token in the template that is replaced with the JSON-serialized VAST URL, surrounding quotes
    /// included.
    /// </summary>
    private const string VastUrlJsonPlaceholder = "{{vastUrlJson}}";

    private string? adPageHtml;
    private string? vastUrl;
    private bool isAdAvailable;
    private AdVideoPlayerStatus status;

    public AdVideoPlayerVM(ILanviTixLogger logger)
    {
        Logger = logger;
        // Subscribes to its own click event so that a click while the ad is paused sends a resume
        // command.
        this.AdClicked += AdVideoPlayerVM_AdClicked;
    }

    public string? AdPageHtml
    {
        get => adPageHtml;
        set => this.RaiseAndSetIfChanged(ref adPageHtml, value);
    }

    public event EventHandler<AdPlayerCommand>? PlayerCommandRequested;

    public ILanviTixLogger Logger { get; }

    public async Task StartAsync()
    {
        // Unlike the property-change path, this does not check IsAdAvailable; the page loads
        // whenever VASTUrl is non-empty.
        await NavigateToAdPageAsync();
    }

    public string? VASTUrl
    {
        get => vastUrl;
        set
        {
            if (EqualityComparer<string?>.Default.Equals(vastUrl, value))
                return;

            this.RaisePropertyChanging(nameof(VASTUrl));

            vastUrl = value;
            // Runs before PropertyChanged is raised, and the navigation it starts is not awaited,
            // so the setter returns before AdPageHtml is updated.
            OnVASTUrlChanged(value);

            this.RaisePropertyChanged(nameof(VASTUrl));
        }
    }

    private void OnVASTUrlChanged(string? value)
    {
        OnVASTUrlChangedAsync(value).FireAndForget(nameof(AdVideoPlayerVM), Environment.StackTrace);
    }

    private async Task OnVASTUrlChangedAsync(string? value)
    {
        await TryNavigateToAdPageAsync();
    }

    public bool IsAdAvailable
    {
        get => isAdAvailable;
        set
        {
            if (EqualityComparer<bool>.Default.Equals(isAdAvailable, value))
                return;

            this.RaisePropertyChanging(nameof(IsAdAvailable));

            isAdAvailable = value;
            OnIsAdAvailableChanged(value);

            this.RaisePropertyChanged(nameof(IsAdAvailable));
            // Both visibility properties read IsAdAvailable, so bindings to them are notified here
            // as well.
            this.RaisePropertyChanged(nameof(WebView2Visibility));
            this.RaisePropertyChanged(nameof(VideoPlayerVisibility));
        }
    }

    private void OnIsAdAvailableChanged(bool value)
    {
        OnIsAdAvailableChangedAsync(value).FireAndForget(nameof(AdVideoPlayerVM), Environment.StackTrace);
    }

    private async Task OnIsAdAvailableChangedAsync(bool value)
    {
        await TryNavigateToAdPageAsync();
    }

    private async Task TryNavigateToAdPageAsync()
    {
        // Both conditions are needed; a null URL stops here, and NavigateToAdPageAsync also
        // rejects an empty one.
        if (!IsAdAvailable || VASTUrl is null)
            return;

        await NavigateToAdPageAsync();
    }

    public AdVideoPlayerStatus Status
    {
        get => status;
        set
        {
            // Passes the names of the two visibility properties, since both read Status.
            this.RaiseAndSetIfChangedAlso(ref status, value,
                new[] { nameof(WebView2Visibility), nameof(VideoPlayerVisibility) });
        }
    }

    private async Task NavigateToAdPageAsync()
    {
        if (string.IsNullOrEmpty(VASTUrl))
            return;

        // Each call reads the template file again and replaces AdPageHtml with the rebuilt page.
        AdPageHtml = await CreateAdHtmlAsync(VASTUrl);
    }

    private static string RemoveStatusPrefix(string value, string prefix)
    {
        if (!value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            return value;

        // Case-insensitive, so "ad event: start" with prefix "Ad event:" returns "start"; text
        // without the prefix comes back unchanged and untrimmed.
        return value[prefix.Length..].Trim();
    }

    private static string NormalizeStatusToken(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return string.Empty;

        // Keeps only ASCII letters and digits, then lowercases: "ALL_ADS_COMPLETED" becomes
        // "alladscompleted", and "Ad started" becomes "adstarted".
        return Regex.Replace(value, @"[^a-zA-Z0-9]", string.Empty).ToLowerInvariant();
    }

    private static AdVideoPlayerStatus ConvertAdFinishedReasonToStatus(string? reason)
    {
        // A null, empty or unrecognised reason falls back to the plain AdFinished status.
        return NormalizeStatusToken(reason) switch
        {
            "alladscompleted" => AdVideoPlayerStatus.AdFinishedAfterAllAdsCompleted,
            "aderror" => AdVideoPlayerStatus.AdFinishedAfterError,
            "contentresumerequested" => AdVideoPlayerStatus.AdFinishedAfterContentResumeRequested,
            _ => AdVideoPlayerStatus.AdFinished
        };
    }

    private static async Task<string> CreateAdHtmlAsync(string vastUrl)
    {
        // Serializing gives a quoted, escaped JSON string literal, so the template receives the
        // URL as a string value rather than raw text.
        string vastUrlJson = JsonSerializer.Serialize(vastUrl);

        StorageFile htmlFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(HtmlTemplateUri));

        string html = await FileIO.ReadTextAsync(htmlFile);
        // Replaces every occurrence of the placeholder in the template.
        return html.Replace(VastUrlJsonPlaceholder, vastUrlJson);
    }

    private static AdVideoPlayerStatus ConvertImaEventToStatus(string? eventType)
    {
        // Accepts both the verb and the past form, so "start" and "Started" both map to AdStarted.
        return NormalizeStatusToken(eventType) switch
        {
            "loaded" => AdVideoPlayerStatus.AdLoaded,
            "started" or "start" => AdVideoPlayerStatus.AdStarted,
            "paused" or "pause" => AdVideoPlayerStatus.AdPaused,
            "resume" or "resumed" => AdVideoPlayerStatus.AdResumed,
            "click" => AdVideoPlayerStatus.AdClicked,
            "videoclicked" => AdVideoPlayerStatus.AdVideoClicked,
            "skipped" or "skip" => AdVideoPlayerStatus.AdSkipped,
            "complete" or "completed" => AdVideoPlayerStatus.AdCompleted,
            "alladscompleted" => AdVideoPlayerStatus.AllAdsCompleted,
            _ => AdVideoPlayerStatus.Unknown
        };
    }

    private static AdVideoPlayerStatus ConvertAdErrorToStatus(string? message)
    {
        string token = NormalizeStatusToken(message);

        // Only this one normalized message is singled out; any other text, including null, is a
        // generic AdError.
        return token == "googleimasdkdidnotload"
            ? AdVideoPlayerStatus.GoogleImaSdkNotLoaded
            : AdVideoPlayerStatus.AdError;
    }

    private static AdVideoPlayerStatus ConvertStatusMessageToStatus(string? message)
    {
        // Blank input is Unknown here, before any prefix test could run on an empty token.
        if (string.IsNullOrWhiteSpace(message))
            return AdVideoPlayerStatus.Unknown;

        string token = NormalizeStatusToken(message);

        // The exact matches are tested before the prefix tests, so "Ad started" maps straight to
        // AdStarted and never reaches the "adevent" branch.
        if (token == "readyclickplayvastad")
            return AdVideoPlayerStatus.Ready;

        if (token == "googleimasdkdidnotload")
            return AdVideoPlayerStatus.GoogleImaSdkNotLoaded;

        if (token == "requestingad")
            return AdVideoPlayerStatus.RequestingAd;

        if (token == "adstarted")
            return AdVideoPlayerStatus.AdStarted;

        // The prefix test uses the normalized token but the removal uses the raw text: "Ad
        // clicked: click" yields "click" and AdClicked, while text without the exact "Ad clicked:"
        // prefix is normalized whole and ends as Unknown.
        if (token.StartsWith("adclicked"))
            return ConvertImaEventToStatus(RemoveStatusPrefix(message, "Ad clicked:"));

        if (token == "resumingad")
            return AdVideoPlayerStatus.AdResumeRequested;

        // For example "Ad event: skipped" becomes token "adeventskipped", is stripped to "skipped"
        // and maps to AdSkipped.
        if (token.StartsWith("adevent"))
            return ConvertImaEventToStatus(RemoveStatusPrefix(message, "Ad event:"));

        if (token.StartsWith("aderror"))
            return AdVideoPlayerStatus.AdError;

        if (token.StartsWith("adfinished"))
            return ConvertAdFinishedReasonToStatus(RemoveStatusPrefix(message, "Ad finished:"));

        return AdVideoPlayerStatus.Unknown;
    }

    private static AdVideoPlayerStatus ConvertToStatus(
        string? type,
        string? message,
        string? eventType,
        string? reason)
    {
        // The type field picks the mapping; click and event types take their detail from
        // eventType, errors from message and finishes from reason.
        return NormalizeStatusToken(type) switch
        {
            "status" => ConvertStatusMessageToStatus(message),
            "adrequested" => AdVideoPlayerStatus.AdRequested,
            "adstarted" => AdVideoPlayerStatus.AdStarted,
            "adclicked" => ConvertImaEventToStatus(eventType),
            "adresumerequested" => AdVideoPlayerStatus.AdResumeRequested,
            "adevent" => ConvertImaEventToStatus(eventType),
            "aderror" => ConvertAdErrorToStatus(message),
            "contentpauserequested" => AdVideoPlayerStatus.ContentPauseRequested,
            "contentresumerequested" => AdVideoPlayerStatus.ContentResumeRequested,
            "adfinished" => ConvertAdFinishedReasonToStatus(reason),
            _ => AdVideoPlayerStatus.Unknown
        };
    }

    private static string? GetStringValue(JsonElement root, string propertyName)
    {
        if (!root.TryGetProperty(propertyName, out JsonElement element))
            return null;

        // A missing property and a non-string value such as a number or JSON null both give null.
        if (element.ValueKind != JsonValueKind.String)
            return null;

        return element.GetString();
    }

    public void OnPlayerMessage(string rawJson)
    {
        // Malformed JSON, a root that is not an object, or an exception from any handler of the
        // events below ends in the empty catch; in the last case Status may already have changed.
        try
        {
            using JsonDocument doc = JsonDocument.Parse(rawJson);

            JsonElement root = doc.RootElement;

            string? type = GetStringValue(root, "type");
            string? message = GetStringValue(root, "message");
            string? eventType = GetStringValue(root, "eventType");
            string? reason = GetStringValue(root, "reason");
            string? adTagUrl = GetStringValue(root, "adTagUrl");

            AdVideoPlayerStatus newStatus = ConvertToStatus(type, message, eventType, reason);

            AdVideoPlayerMessageReceivedEventArgs messageArgs = new(
                rawJson,
                newStatus,
                type,
                message,
                eventType,
                reason,
                adTagUrl);

            // Raised for every parsed message, including clicks and messages that map to Unknown.
            AdMessageReceived?.Invoke(this, messageArgs);

            // Clicks leave Status untouched, so a paused ad still reads AdPaused when the click
            // handler checks it.
            if (newStatus == AdVideoPlayerStatus.AdClicked ||
                newStatus == AdVideoPlayerStatus.AdVideoClicked)
            {
                AdClicked?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Unrecognised messages are dropped here so they never overwrite the current status.
            if (newStatus == AdVideoPlayerStatus.Unknown)
            {
                return;
            }

            // Status is updated before StatusChanged is raised, so handlers read the new value.
            Status = newStatus;

            StatusChanged?.Invoke(
                this,
                new AdVideoPlayerStatusChangedEventArgs(newStatus, rawJson));
        }
        catch (Exception)
        {
        }
    }

    public event EventHandler<AdVideoPlayerStatusChangedEventArgs>? StatusChanged;
    public event EventHandler<AdVideoPlayerMessageReceivedEventArgs>? AdMessageReceived;
    public event EventHandler? AdClicked;

    public void RequestAd()
    {
        // Only raises the event; a subscriber has to pass the command on to the page.
        PlayerCommandRequested?.Invoke(this, AdPlayerCommand.RequestAd);
    }

    /// <summary>
    /// The CommunityToolkit generator creates a bindable ResumeAdCommand property from this method.
    /// </summary>
    [RelayCommand]
    public void ResumeAd()
    {
        PlayerCommandRequested?.Invoke(this, AdPlayerCommand.ResumeAd);
    }

    /// <summary>
    /// The ad page shows while an ad is available and not yet finished; the SDK failing to load ends it too.
    /// </summary>
    public Microsoft.UI.Xaml.Visibility WebView2Visibility =>
            IsAdAvailable && Status is not (AdVideoPlayerStatus.GoogleImaSdkNotLoaded or AdVideoPlayerStatus.AdFinished
                or AdVideoPlayerStatus.AdFinishedAfterAllAdsCompleted or AdVideoPlayerStatus.AdFinishedAfterError
                or AdVideoPlayerStatus.AdFinishedAfterContentResumeRequested)
                ? Microsoft.UI.Xaml.Visibility.Visible
                : Microsoft.UI.Xaml.Visibility.Collapsed;

    /// <summary>
    /// Always the opposite of WebView2Visibility, so exactly one of the two surfaces is visible.
    /// </summary>
    public Microsoft.UI.Xaml.Visibility VideoPlayerVisibility =>
            WebView2Visibility == Microsoft.UI.Xaml.Visibility.Visible
                ? Microsoft.UI.Xaml.Visibility.Collapsed
                : Microsoft.UI.Xaml.Visibility.Visible;

    private void AdVideoPlayerVM_AdClicked(object? sender, EventArgs e)
    {
        // Clicks in any other state do nothing here.
        if (Status == AdVideoPlayerStatus.AdPaused)
            ResumeAd();
    }
}
