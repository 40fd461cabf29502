/*
 * Shows deep-link related dialogs modally through the sync provider, with each method building one
 * dialog and awaiting its display. The content-unavailable and update-required gates are attached
 * to the provider's XamlRoot, and the update gate also gets the store link from the app
 * configuration. Plain messages use a MessageDialog with a single OK command. The cyclone teaser
 * builds a hurricane dialog from the injected HTTP service and settings, and reports whether that
 * dialog ended with its HurricaneV3 value set.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Dialogs;
using LanviTix.WinUI.Presentation.Interfaces;
using Windows.UI.Popups;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// Implementation of the deep link presenter that uses the app's dialog system
/// to show deep link related dialogs.
/// </summary>
public sealed class DeepLinkPresenter : IDeepLinkPresenter
{
    /// <summary>
    /// The sync provider supplies both the XamlRoot and modal display, so every dialog here is
    /// shown through it.
    /// </summary>
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly ILanviTixApp _lanviTixApp;
    /// <summary>
    /// Used only to construct the hurricane dialog.
    /// </summary>
    private readonly IHttpClientService _downloadService;
    private readonly IClientSettings _clientSettings;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly ILanviTixLogger _logger;

    public DeepLinkPresenter(
        IWinUISyncProvider winUISyncProvider,
        ILanviTixApp lanviTixApp,
        IHttpClientService downloadService,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        ILanviTixLogger logger)
    {
        _winUISyncProvider = winUISyncProvider;
        _lanviTixApp = lanviTixApp;
        _downloadService = downloadService;
        _clientSettings = clientSettings;
        _tectonicSettings = tectonicSettings;
        _logger = logger;
    }

    /// <inheritdoc/>
    public async Task ShowContentUnavailableAsync()
    {
        // The XamlRoot is fetched at call time, so the dialog attaches to whatever root the
        // provider returns at that moment.
        await _winUISyncProvider.ShowModalAsync(
            DeepLinkGateDialog.CreateContentUnavailable(_winUISyncProvider.GetXamlRoot(), _logger));
    }

    /// <inheritdoc/>
    public async Task ShowUpdateRequiredAsync()
    {
        await _winUISyncProvider.ShowModalAsync(
            DeepLinkGateDialog.CreateUpdateRequired(
                _winUISyncProvider.GetXamlRoot(),
                _lanviTixApp.AppConfiguration.StoreLink,
                _logger));
    }

    /// <inheritdoc/>
    public async Task ShowMessageAsync(string content, string title)
    {
        MessageDialog dialog = new(content, title);
        dialog.Commands.Add(new UICommand("OK"));
        // With OK as the only command, index 0 makes it the default, so pressing Enter dismisses
        // the dialog.
        dialog.DefaultCommandIndex = 0;

        await _winUISyncProvider.ShowModalAsync(dialog);
    }

    /// <inheritdoc/>
    public async Task<bool> ShowTropicalCycloneTeaserAsync(string detailsUrl)
    {
        // Create the hurricane dialog
        HurricaneDialog hurricaneDialog = new(
            _downloadService,
            detailsUrl,
            _clientSettings,
            _tectonicSettings,
            _logger);

        // Show the dialog
        await _winUISyncProvider.ShowModalAsync(hurricaneDialog);

        // This is read only after the modal await returns, so it is true only if the dialog set
        // HurricaneV3 before closing.
        return hurricaneDialog.HurricaneV3 is not null;
    }
}
