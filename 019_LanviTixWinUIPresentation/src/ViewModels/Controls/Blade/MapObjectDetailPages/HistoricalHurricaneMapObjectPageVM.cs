/*
 * Shows a historical hurricane's details on a blade page. On load, it asks the historical
 * hurricane service for the detail record of its model and exposes it as HistDetails. Three
 * Visibility properties switch the view between a downloading grid, a scroll viewer with the
 * details and an error grid. Each load sets the downloading state first and then either the
 * details or the error state. Any exception during the fetch is logged and shows the error grid
 * instead of propagating.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;
using ReactiveUI;
using TectonicWinUI.Interfaces;
using TectonicWinUI.Models.MapObjects;
using Microsoft.UI.Xaml;
using System;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public partial class HistoricalHurricaneMapObjectPageVM : MapObjectDetailPageVM<HistoricalHurricaneMapObject>
{
    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }

    private Visibility _historicalHurricaneDetailsDownloadingGridVisibility;
    private Visibility _historicalHurricaneDetailsScrollViewerVisibility;
    private HistHurricaneDetail _histhurricanedetail;
    private Visibility _downloadErrorMessageGridVisibility;

    public HistoricalHurricaneMapObjectPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IFrameContainer frameContainer,
        HistoricalHurricaneMapObject model,
        IHistoricalHurricaneService historicalHurricaneService)
        : base(frameContainer, model)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        // The service is validated here, before any view state is set, because every load calls
        // it.
        ExceptionEmitterHelper.ThrowWhenNull(historicalHurricaneService);
        HistoricalHurricaneDetailsDownloadingGridVisibility = Visibility.Visible;
        HistoricalHurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;
        DownloadErrorMessageGridVisibility = Visibility.Collapsed;
        HistoricalHurricaneService = historicalHurricaneService;
    }

    /// <summary>
    /// Resets to the downloading grid so a repeated load starts from the loading state. HistDetails
    /// is assigned before the grids switch, so the scroll viewer already has data when it appears.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            HistoricalHurricaneDetailsDownloadingGridVisibility = Visibility.Visible;
            HistoricalHurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;
            DownloadErrorMessageGridVisibility = Visibility.Collapsed;
            HistDetails = await HistoricalHurricaneService.GetHistoricalHurricaneDetailAsync(Model);

            HistoricalHurricaneDetailsDownloadingGridVisibility = Visibility.Collapsed;
            HistoricalHurricaneDetailsScrollViewerVisibility = Visibility.Visible;
            DownloadErrorMessageGridVisibility = Visibility.Collapsed;
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            HistoricalHurricaneDetailsDownloadingGridVisibility = Visibility.Collapsed;
            HistoricalHurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;
            DownloadErrorMessageGridVisibility = Visibility.Visible;
        }
    }

    public override string Title
    {
        // Read from the calling assembly's resources on every get, with "Historical Hurricane" as
        // the default.
        get { return StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("HistoricalHurricaneMapObjectPage", "HistoricalHurricane", "Historical Hurricane"); }
    }

    /// <summary>
    /// Get-only, so it is set only by the constructor.
    /// </summary>
    public IHistoricalHurricaneService HistoricalHurricaneService { get; }

    public Visibility HistoricalHurricaneDetailsDownloadingGridVisibility
    {
        get { return _historicalHurricaneDetailsDownloadingGridVisibility; }
        set { this.RaiseAndSetIfChanged(ref _historicalHurricaneDetailsDownloadingGridVisibility, value); }
    }

    public Visibility HistoricalHurricaneDetailsScrollViewerVisibility
    {
        get { return _historicalHurricaneDetailsScrollViewerVisibility; }
        set { this.RaiseAndSetIfChanged(ref _historicalHurricaneDetailsScrollViewerVisibility, value); }
    }

    public HistHurricaneDetail HistDetails
    {
        get { return _histhurricanedetail; }
        // The discard drops the value that RaiseAndSetIfChanged returns. The change notification
        // does not depend on that value.
        set { _ = this.RaiseAndSetIfChanged(ref _histhurricanedetail, value); }
    }

    public Visibility DownloadErrorMessageGridVisibility
    {
        get { return _downloadErrorMessageGridVisibility; }
        set { this.RaiseAndSetIfChanged(ref _downloadErrorMessageGridVisibility, value); }
    }
}
