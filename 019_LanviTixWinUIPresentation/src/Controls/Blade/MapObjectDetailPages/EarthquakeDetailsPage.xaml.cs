/*
 * Map object detail page for an earthquake. ViewModel casts the inherited PageViewModel to
 * EarthquakeDetailsPageVM, and the nested EarthquakeNewsArticleVM wraps each news article model in
 * bindable properties for the list under the details.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class EarthquakeDetailsPage : MapObjectDetailPage
{
    public EarthquakeDetailsPage()
    {
        InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.EarthquakeDetailsPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.EarthquakeDetailsPageVM)PageViewModel;

    /// <summary>One news article under the earthquake details.</summary>
    [WinRT.GeneratedBindableCustomProperty]
    public sealed partial class EarthquakeNewsArticleVM(LanviTix.WinUI.Core.Models.EarthquakeNewsArticle article)
    {
        public string Title => article.Title;
        public string? Source => article.Source;
        /// <summary>
        /// Built anew on each read. A null, relative or malformed Url gives null rather than
        /// throwing, so the view can bind it without a guard.
        /// </summary>
        public System.Uri? Uri => System.Uri.TryCreate(article.Url, System.UriKind.Absolute, out var u) ? u : null;
    }
}
