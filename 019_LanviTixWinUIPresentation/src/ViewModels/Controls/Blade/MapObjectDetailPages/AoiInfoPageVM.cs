/*
 * Drives the detail page for a tropical outlook area of interest. When the page loads, it
 * downloads the full TropicalOutlook from the model's DetailUrl, gives it the string resource
 * obtainer and a language, and publishes it for binding. Three Visibility properties act as one
 * state switch between a downloading grid, the details scroll viewer and an error message grid.
 * Each transition sets all three, so exactly one panel is visible. Setters raise change
 * notifications through ReactiveUI, so the bound view follows each state change.
 */
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Presentation.Services;
using ReactiveUI;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public class AoiInfoPageVM : MapObjectDetailPageVM<TropicalOutlookInfo>
{
    private readonly IHttpClientService _downloadService;
	private Visibility _tropicalOutlookDetailsDownloadingGridVisibility;
	private Visibility _tropicalOutlookDetailsScrollViewerVisibility;
	private Visibility _tropicalOutlookDownloadErrorMessageGridVisibility;
	private TropicalOutlook _tropicalOutlook;

	public ILanviTixLogger Logger { get; }
	public IStringResourceObtainer StringResourceObtainer { get; }

    public AoiInfoPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, TropicalOutlookInfo model, IHttpClientService downloadService) : base(frameContainer, model)
    {
        this.Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        this._downloadService = downloadService;
        // The page starts in the downloading state, so the view shows the progress grid before
        // OnBladePageLoadedAsync has run.
        TropicalOutlookDetailsDownloadingGridVisibility = Visibility.Visible;
        TropicalOutlookDetailsScrollViewerVisibility = Visibility.Collapsed;
        TropicalOutlookDownloadErrorMessageGridVisibility = Visibility.Collapsed;
    }

    public override string Title
    {
        get
        {
            string title = StringResourceObtainer.GetStringLanguageValueOrDefault("TropicalOutlookInfoPage", "Title", "Hurricane Tracker");
            return title;
        }
    }

    public Visibility TropicalOutlookDetailsDownloadingGridVisibility
    {
        get => _tropicalOutlookDetailsDownloadingGridVisibility;
        set => this.RaiseAndSetIfChanged(ref _tropicalOutlookDetailsDownloadingGridVisibility, value);
    }

    public Visibility TropicalOutlookDetailsScrollViewerVisibility
    {
        get => _tropicalOutlookDetailsScrollViewerVisibility;
        set => this.RaiseAndSetIfChanged(ref _tropicalOutlookDetailsScrollViewerVisibility, value);
    }

    public Visibility TropicalOutlookDownloadErrorMessageGridVisibility
    {
        get => _tropicalOutlookDownloadErrorMessageGridVisibility;
        set => this.RaiseAndSetIfChanged(ref _tropicalOutlookDownloadErrorMessageGridVisibility, value);
    }

    public TropicalOutlook TropicalOutlook
    {
        get => _tropicalOutlook;
        set => this.RaiseAndSetIfChanged(ref _tropicalOutlook, value);
    }

    public string AreaOfInterestHeader => StringResourceObtainer.GetStringLanguageValueOrDefault("TropicalOutlookInfoPage", "AreaOfInterest", "Area of Interest");

    /// <summary>
    /// Handles the page load. It runs the download and moves the view from downloading to either
    /// details or error.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            // The downloading state is set again on every load, so a repeated load after an
            // earlier success or error hides the old content while the new download runs.
            this.TropicalOutlookDetailsDownloadingGridVisibility = Visibility.Visible;
            this.TropicalOutlookDetailsScrollViewerVisibility = Visibility.Collapsed;
            this.TropicalOutlookDownloadErrorMessageGridVisibility = Visibility.Collapsed;

            // A failed request throws into the catch below. A null result throws on the next line,
            // which also lands in the catch.
            var hurricaneDetails = await _downloadService.GetDataAsync<TropicalOutlook>(Model.DetailUrl);

            // The obtainer and the fixed "en" language are set before TropicalOutlook is assigned.
            // As a result, the change notification fires on an object that is already configured.
            hurricaneDetails.StringResourceObtainer = StringResourceObtainer;
            hurricaneDetails.Language = "en";

            this.TropicalOutlook = hurricaneDetails;

            this.TropicalOutlookDetailsDownloadingGridVisibility = Visibility.Collapsed;
            this.TropicalOutlookDetailsScrollViewerVisibility = Visibility.Visible;
            this.TropicalOutlookDownloadErrorMessageGridVisibility = Visibility.Collapsed;
        }
        catch (Exception ex)
        {
            // In the error state only the message grid is visible. The exception is logged and not
            // rethrown, so the awaiting caller sees a completed task.
            this.TropicalOutlookDetailsDownloadingGridVisibility = Visibility.Collapsed;
            this.TropicalOutlookDetailsScrollViewerVisibility = Visibility.Collapsed;
            this.TropicalOutlookDownloadErrorMessageGridVisibility = Visibility.Visible;
            Logger.Log(ex);
        }
    }

}
