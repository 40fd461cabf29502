/*
 * Checks whether a webhook's URL and location are valid and turns each result into a text style
 * (correct or wrong) and a flag. AllFieldsAreCorrect is true only when both flags are true.
 * Setting Webhook or InvalidURLList starts an unawaited validation, and changes to an observable
 * invalid-URL list start another. All of these paths take processLock, which lets one run at a
 * time, so their writes don't interleave. The navigation commands pass the current Webhook to the
 * URL or location page through FrameContainer, which must be set before they run.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public partial class WebhookConfigVM : LanviTixViewModel
{
    /// <summary>
    /// Applied to a field's text when its value fails a check. Like correctTextBlockStyle, it is
    /// fixed at construction.
    /// </summary>
    private readonly Style wrongTextBlockStyle;
    private readonly Style correctTextBlockStyle;
    private Style _uRLTextBlockStyle;
    private bool _uRLFieldCorrect;
    private Style _locationTextBlockStyle;
    private bool _locationFieldCorrect;
    private IFrameContainer _frameContainer;
    private IWebhook _webhook;   
    private string _urlValue;
    private IReadOnlyCollection<string> _invalidURLList;
    /// <summary>
    /// Placeholder put into UrlValue when the webhook has no URL.
    /// </summary>
    public readonly string urlDefaultValue = "URL";

    /// <summary>
    /// Semaphore with one slot, shared by the Webhook, list-replacement and list-change handlers.
    /// </summary>
    public SemaphoreSlim processLock = new (1, 1);

    /// <summary>
    /// Both fields start flagged not correct but styled as correct, so an empty form shows no error
    /// yet cannot count as complete.
    /// </summary>
    public WebhookConfigVM(Style correctTextBlockStyle, Style wrongTextBlockStyle)
    {
        UrlValue = urlDefaultValue;        

        this.wrongTextBlockStyle = wrongTextBlockStyle;
        this.correctTextBlockStyle = correctTextBlockStyle;
        this.URLFieldCorrect = false;
        this.LocationFieldCorrect = false;
        this.URLTextBlockStyle = correctTextBlockStyle;
        this.LocationTextBlockStyle = correctTextBlockStyle;
    }      

    public Style URLTextBlockStyle
    {
        get => _uRLTextBlockStyle;
        set => this.RaiseAndSetIfChanged(ref _uRLTextBlockStyle, value);
    }

    public bool URLFieldCorrect
    {
        get => _uRLFieldCorrect;
        // AllFieldsAreCorrect is named in alsoNotify because its value is computed from this flag.
        set => this.RaiseAndSetIfChangedAlso(ref _uRLFieldCorrect,
                                             value,
                                             alsoNotify: [nameof(this.AllFieldsAreCorrect)]);
    }

    public Style LocationTextBlockStyle
    {
        get => _locationTextBlockStyle;
        set => this.RaiseAndSetIfChanged(ref _locationTextBlockStyle, value);
    }

    public bool LocationFieldCorrect
    {
        get => _locationFieldCorrect;
        set => this.RaiseAndSetIfChangedAlso(ref _locationFieldCorrect, 
                                             value, 
                                             alsoNotify: [nameof(this.AllFieldsAreCorrect)]);
    }

    [RelayCommand]
    public void GotoWebhookURLPage()
    {
        // The current Webhook, which may be null, is the navigation parameter.
        this.FrameContainer.Navigate<WebhookURLPage>(this.Webhook);
    }

    [RelayCommand]
    public void GotoWebhookLocationPage()
    {
        this.FrameContainer.Navigate<WebhookLocationPage>(this.Webhook);
    }

    public IFrameContainer FrameContainer
    {
        get => _frameContainer;
        set => this.RaiseAndSetIfChanged(ref _frameContainer, value);
    }

    public IWebhook Webhook
    {
        get => _webhook;
        set
        {
            // Assigning a value equal to the stored one does nothing, so no new validation starts.
            if (EqualityComparer<IWebhook>.Default.Equals(_webhook, value))
                return;

            var oldValue = _webhook;
            this.RaisePropertyChanging();
            _webhook = value;
            // Validation starts after the field is stored but before PropertyChanged is raised. It
            // runs asynchronously, so its style and flag changes can arrive after this
            // notification.
            this.OnWebhookChanged(oldValue, value);
            this.RaisePropertyChanged();

            // IsWebhookConfigEnabled is derived from Webhook, so its change is announced here.
            this.RaisePropertyChanged(nameof(this.IsWebhookConfigEnabled));
        }
    }

    private void OnWebhookChanged(IWebhook oldValue, IWebhook newValue)
    {
        // Not awaited, so the setter returns at once; the class name and current stack trace are
        // passed to FireAndForget.
        this.OnWebhookChangedAsync(oldValue, newValue).FireAndForget(nameof(WebhookConfigVM), Environment.StackTrace);
    }

    private async Task OnWebhookChangedAsync(IWebhook oldValue, IWebhook newValue)
    {
        // Waits until any other validation or list handler has released the lock.
        await this.processLock.WaitAsync();
        try
        {
            // When the webhook is null, the previous styles and flags stay as they were.
            if (newValue is not null)
            {
                // An empty or missing URL shows the placeholder in the neutral style but counts as
                // not correct.
                if (string.IsNullOrEmpty(newValue.Url))
                {
                    this.UrlValue = this.urlDefaultValue;
                    this.URLTextBlockStyle = this.correctTextBlockStyle;
                    this.URLFieldCorrect = false;
                }
                else
                {
                    this.UrlValue = newValue.Url;
                    // This check comes before WebhookHelper, so a listed URL is rejected even if
                    // it is well formed. For example, a URL in InvalidURLList gets the wrong style
                    // and URLFieldCorrect becomes false.
                    if (this.InvalidURLList?.Contains(newValue.Url) == true)
                    {
                        this.URLTextBlockStyle = this.wrongTextBlockStyle;
                        this.URLFieldCorrect = false;
                    }
                    else if (WebhookHelper.ContainsValidURL(newValue).isValid)
                    {
                        this.URLTextBlockStyle = this.correctTextBlockStyle;
                        this.URLFieldCorrect = true;
                    }
                    else
                    {
                        this.URLTextBlockStyle = this.wrongTextBlockStyle;
                        this.URLFieldCorrect = false;
                    }
                }

                // Both coordinates missing is treated like an empty URL: neutral style, not
                // correct. If only one is missing, IsCorrectLocation returns false and the wrong
                // style is used.
                if (newValue.Latitude is null && newValue.Longitude is null)
                {
                    this.LocationTextBlockStyle = this.correctTextBlockStyle;
                    this.LocationFieldCorrect = false;
                }
                else if (IsCorrectLocation(newValue))
                {
                    this.LocationTextBlockStyle = this.correctTextBlockStyle;
                    this.LocationFieldCorrect = true;
                }
                else
                {
                    this.LocationTextBlockStyle = this.wrongTextBlockStyle;
                    this.LocationFieldCorrect = false;
                }
            }
        }
        finally
        {
            this.processLock.Release();
        }        
    }

    /// <summary>
    /// Both coordinates must be present and each must lie within WebhookHelper's bounds, with both
    /// ends included. A latitude exactly equal to MaxLatitude passes.
    /// </summary>
    private bool IsCorrectLocation(IWebhook webhook)
    {
        if (webhook.Latitude is null || webhook.Longitude is null)
            return false;

        return webhook.Latitude >= WebhookHelper.MinLatitude &&
               webhook.Latitude <= WebhookHelper.MaxLatitude &&
               webhook.Longitude >= WebhookHelper.MinLongitude &&
               webhook.Longitude <= WebhookHelper.MaxLongitude;
    }

    public string UrlValue
    {
        get => _urlValue;
        set => this.RaiseAndSetIfChanged(ref _urlValue, value);
    }

    public bool AllFieldsAreCorrect
    {
        // Computed from the two flags; bindings learn of changes through the flags' alsoNotify.
        get => (this.URLFieldCorrect && this.LocationFieldCorrect);
        set
        {
        }
    }    

    public bool IsWebhookConfigEnabled => this.Webhook is not null;

    public IReadOnlyCollection<string> InvalidURLList
    {
        get => _invalidURLList;
        set
        {
            // A list changed in place does not come through here; that is handled by the
            // CollectionChanged subscription.
            if (EqualityComparer<IReadOnlyCollection<string>>.Default.Equals(_invalidURLList, value))
                return;

            var oldValue = _invalidURLList;
            this.RaisePropertyChanging();
            _invalidURLList = value;
            // Started before PropertyChanged, without awaiting, just as for Webhook.
            this.OnInvalidURLListChanged(oldValue, value);
            this.RaisePropertyChanged();
        }
    }

    private void OnInvalidURLListChanged(IReadOnlyCollection<string> oldValue, IReadOnlyCollection<string> newValue)
    {
        this.OnInvalidURLListChangedAsync(oldValue, newValue).FireAndForget(nameof(WebhookConfigVM), Environment.StackTrace);
    }

    private async Task OnInvalidURLListChangedAsync(IReadOnlyCollection<string> oldValue, IReadOnlyCollection<string> newValue)
    {
        await this.processLock.WaitAsync();
        try
        {
            // Subscribe to the CollectionChanged event of the new list.
            if (newValue is INotifyCollectionChanged ncc)
            {
                ncc.CollectionChanged += this.NotifyCollectionChanged_CollectionChanged;
                // Applies the new list to the current URL straight away, while the lock is still
                // held.
                CheckInvalidURLList();
            }
        }
        finally
        {
            this.processLock.Release();
        }                
    }

    private void NotifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Each list change starts one locked recheck without blocking whatever raised the event.
        this.NotifyCollectionChanged_CollectionChangedAsync(sender, e).FireAndForget(nameof(WebhookConfigVM), Environment.StackTrace);
    }

    private async Task NotifyCollectionChanged_CollectionChangedAsync(object sender, NotifyCollectionChangedEventArgs e)
    {
        await this.processLock.WaitAsync();
        try
        {
            OnInvalidURLList_ItemsChanged();
        }
        finally
        {
            this.processLock.Release();
        }
    }

    private void OnInvalidURLList_ItemsChanged()
    {
        this.CheckInvalidURLList();
    }

    /// <summary>
    /// Can only mark the URL wrong. A URL that later leaves the list turns correct again only on
    /// the next Webhook validation.
    /// </summary>
    private void CheckInvalidURLList()
    {
        if (this.InvalidURLList?.Contains(this.Webhook?.Url) == true)
        {
            this.URLTextBlockStyle = this.wrongTextBlockStyle;
            this.URLFieldCorrect = false;
        }
    }
}
