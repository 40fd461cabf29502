/*
 * Edits a webhook URL on a copy and writes it back only after two checks. When the page parameter
 * is a webhook, it becomes OriginalWebhook and a new response object holding only its URL becomes
 * ModifiedWebhook. ValidateUrl runs on load and on each edit; it sets IsValidURL and always clears
 * the host check, so any edit needs a fresh Resolve. DNSResolveAsync validates the URL again and
 * records whether its host resolves. Done needs a valid, resolved URL that differs from the stored
 * one; it then writes the trimmed URL back and goes back, and on an exception it logs and opens
 * the exception page.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

/// <summary>
/// Edits a webhook's URL on a copy: the URL must pass <see cref="WebhookHelper.IsValidURL"/>, then its
/// host must resolve (Resolve), before Done writes it back to the webhook it was opened with.
/// </summary>
public partial class WebhookURLPageVM : BladePageVM
{
    public WebhookURLPageVM(ILanviTixLogger logger, IFrameContainer frameContainer) : base(frameContainer)
    {
        Logger = logger;
        // The field's validator and the parameter handler share this method, so both paths reset
        // the host state.
        URLHandleRequiredFunc = ValidateUrl;
        ParameterChanged += (_, _) =>
        {
            // Works on a copy so edits stay off the webhook until Done.
            if (Parameter is IWebhook webhook)
            {
                OriginalWebhook = webhook;
                // Only Url is copied, so edits to the copy leave the original untouched until
                // Done.
                ModifiedWebhook = new WebhookResponse { Url = webhook.Url };
                // Validating the stored URL here shows Resolve at once, but the host check starts
                // unresolved even for that URL.
                ValidateUrl(webhook.Url);
            }
        };
    }

    public ILanviTixLogger Logger { get; }

    public override string Title => "Webhook URL";

    public IWebhook? OriginalWebhook { get; private set; }

    public IWebhook? ModifiedWebhook
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>Run by the URL field on each edit; any edit clears an earlier host check.</summary>
    public Func<string, (bool success, string message)> URLHandleRequiredFunc { get; }

    private (bool success, string message) ValidateUrl(string? url)
    {
        var (isValid, reason) = WebhookHelper.IsValidURL(url);
        IsValidURL = isValid;
        // Clearing the host state here means that a URL which resolved before must be resolved
        // again after any edit.
        SetHostState(resolved: false, message: string.Empty, visible: false);
        return (isValid, MessageFor(reason));
    }

    /// <summary>
    /// None gives an empty message; any reason not listed falls back to the generic text.
    /// </summary>
    public static string MessageFor(URLUnsuccessRequiredResult reason) => reason switch
    {
        URLUnsuccessRequiredResult.None => string.Empty,
        URLUnsuccessRequiredResult.NotEmpty => "URL is required",
        URLUnsuccessRequiredResult.URLMaxLength => "URL is longer than 2048 characters",
        URLUnsuccessRequiredResult.WellFormedUri => "URL is not valid",
        URLUnsuccessRequiredResult.UriSchemeHttps => "URL must start with https://",
        URLUnsuccessRequiredResult.NotLocalHost => "localhost is not allowed",
        URLUnsuccessRequiredResult.NotLoopbackHost => "Loopback addresses are not allowed",
        _ => "URL is not valid",
    };

    public bool IsValidURL
    {
        get;
        private set
        {
            this.RaiseAndSetIfChanged(ref field, value);
            // Both properties are computed from IsValidURL, so they have to be raised by hand.
            this.RaisePropertyChanged(nameof(DNSButtonVisibility));
            this.RaisePropertyChanged(nameof(IsDoneButtonEnabled));
        }
    }

    public bool IsUrlHostCorrect { get; private set => this.RaiseAndSetIfChanged(ref field, value); }

    public string UrlHostMessage { get; private set => this.RaiseAndSetIfChanged(ref field, value); } = string.Empty;

    public Visibility UrlHostMessgeVisibility { get; private set => this.RaiseAndSetIfChanged(ref field, value); } = Visibility.Collapsed;

    /// <summary>
    /// The border is 1 only while a host message is shown.
    /// </summary>
    public Thickness DNSResolvedThickness => UrlHostMessgeVisibility == Visibility.Visible ? new Thickness(1) : new Thickness(0);

    /// <summary>Resolve shows until the host of a valid URL has been found.</summary>
    public Visibility DNSButtonVisibility => IsValidURL && !IsUrlHostCorrect ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Done needs a valid URL whose host resolved and that differs from the stored one.</summary>
    public bool IsDoneButtonEnabled => IsValidURL && IsUrlHostCorrect && OriginalWebhook is not null
        && !string.Equals(ModifiedWebhook?.Url?.Trim(), OriginalWebhook.Url, StringComparison.Ordinal);

    private void SetHostState(bool resolved, string message, bool visible)
    {
        IsUrlHostCorrect = resolved;
        UrlHostMessage = message;
        UrlHostMessgeVisibility = visible ? Visibility.Visible : Visibility.Collapsed;
        // These three are computed from the host state, so each must be raised after it changes.
        this.RaisePropertyChanged(nameof(DNSResolvedThickness));
        this.RaisePropertyChanged(nameof(DNSButtonVisibility));
        this.RaisePropertyChanged(nameof(IsDoneButtonEnabled));
    }

    [RelayCommand]
    public async Task DNSResolveAsync()
    {
        var url = ModifiedWebhook?.Url;
        // The URL is checked again because it may have changed since the last validation. An
        // invalid URL returns and leaves the host state as it was.
        if (!WebhookHelper.IsValidURL(url).isValid)
        {
            return;
        }

        bool resolves = await WebhookHelper.DNSResolvesAsync(url);
        // On success IsUrlHostCorrect becomes true, so Resolve collapses and Done can enable if
        // the URL differs. On failure Resolve stays and the message says so.
        SetHostState(resolves, resolves ? "Host found" : "Host could not be resolved", visible: true);
    }

    [RelayCommand]
    public void Done()
    {
        try
        {
            // This is checked again here, not only through the button. Because the comparison uses
            // the trimmed URL, the stored URL with only spaces added counts as unchanged.
            if (!IsDoneButtonEnabled)
            {
                return;
            }

            // The trimmed URL is stored, the same form that IsDoneButtonEnabled compares against.
            OriginalWebhook!.Url = ModifiedWebhook!.Url.Trim();
            FrameContainer.GoBack();
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            // Any failure while writing back or navigating is logged, then the exception page
            // opens instead of the normal back navigation.
            FrameContainer.Navigate<WebhookExceptionPage>();
        }
    }
}
