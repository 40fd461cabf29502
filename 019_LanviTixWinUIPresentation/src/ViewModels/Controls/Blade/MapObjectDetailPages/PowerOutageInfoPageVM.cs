/*
 * Detail page view model for a power outage item, exposing its title, the web page URL to display
 * and a share action. Title prefers the model's own title and falls back to a localized string.
 * Sharing builds an app deeplink that carries the page URL, hands it to the sharing window and
 * logs any failure.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Acme.Core;
using Acme.Core.Helpers;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using ReactiveUI;
using TectonicWinUI.Models;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public partial class PowerOutageInfoPageVM
        : MapObjectDetailPageVM<PowerOutageInfo>
    {
        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }


        public PowerOutageInfoPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, PowerOutageInfo model , ISharingFileWindow sharingFileWindow)
           : base(frameContainer, model)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            SharingFileWindow = sharingFileWindow;
        }

        public override string Title
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Model.Title) ? Model.Title :
                    this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PowerOutageInfoPage", "Title", "Power Outage");
            }
        }

        public Uri SourceUri
        {
           get
           {
                // A new Uri is built on each read; a null or malformed WebviewSourceUrl makes the
                // Uri constructor throw.
                return new Uri(Model.WebviewSourceUrl);
           }
        }

        /// <summary>
        /// The toolkit source generator, which needs the class to be partial, exposes this method
        /// as ShareDeeplinkCommand.
        /// </summary>
        [RelayCommand]
        public async Task ShareDeeplinkAsync()
        {
            try
            {
                var deeplinkUri = DeeplinkHelper.GenerateDeeplinkUri($"layers/poweroutages/details?v=1&url={Uri.EscapeDataString(this.Model.WebviewSourceUrl)}", null);
                this.SharingFileWindow.TryShareUri(deeplinkUri, Title, "Share Poweroutages Details");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public ISharingFileWindow SharingFileWindow { get; }
    }
}
