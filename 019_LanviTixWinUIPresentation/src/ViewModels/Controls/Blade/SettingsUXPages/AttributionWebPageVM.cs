/*
 * Drives a blade page that shows one attribution's web address. Whenever the navigation parameter
 * changes, its Url is turned into a Uri and published through SourceUri, which raises change
 * notifications for the view. The subscription is added to the page's Disposables, so it ends when
 * that collection is disposed.
 */
using System.Reactive.Linq;
using Acme.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Models;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    public class AttributionWebPageVM : BladePageVM
    {
        private Uri sourceUri;

        public ILanviTixLogger Logger { get; }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public AttributionWebPageVM(
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer,
            IFrameContainer frameContainer)
            : base(frameContainer)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;

            // WhenAnyValue emits the current Parameter at subscription and again on each change. A
            // parameter that is null or not a TectonicAttribution yields a null Url. The log tag
            // names this property.
            this.WhenAnyValue(viewModel => viewModel.Parameter)
                .Subscribe(parameter => SourceUri = ((parameter as TectonicAttribution)?.Url).ToSafeUri(Logger, $"{nameof(AttributionWebPageVM)}.{nameof(SourceUri)}"))
                .DisposeWith(Disposables);
        }

        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            "Attributions",
            "Title",
            "Attributions");

        public string OpenInBrowserText => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            "Attributions",
            "OpenInBrowser",
            "Open in browser");

        public Uri SourceUri
        {
            get => sourceUri;
            // Only the parameter subscription writes this, and an equal value raises no
            // notification.
            private set => this.RaiseAndSetIfChanged(ref sourceUri, value);
        }
    }
}
