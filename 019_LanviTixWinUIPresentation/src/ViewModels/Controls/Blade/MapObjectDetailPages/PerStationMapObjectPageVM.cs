/*
 * Detail page view model for a per-station map object. Construction queues an assignment that
 * makes the model the selected station in the Tectonic settings, so the selection happens when the
 * page is created rather than when it loads. Title and the activation message are assembled from
 * localized strings on each read. Loading the page clears IsSelected after the base load finishes.
 */
using System;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.ApplicationModel.Resources;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Tectonic;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using ReactiveUI;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class PerStationMapObjectPageVM
         : MapObjectDetailPageVM<PerStationMapObject>
    {

        public IStringResourceObtainer StringResourceObtainer { get; }
        public ITectonicSettings TectonicSettings { get; }

        public IWinUISyncProvider WinUISyncProvider { get; }
        public PerStationMapObjectPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, PerStationMapObject model)
           : base(frameContainer, model)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            // The queued delegate runs after the constructor returns, at normal dispatcher
            // priority. The returned task is not awaited, and FireAndForget receives the class
            // name plus a stack trace captured here at construction.
            WinUISyncProvider = winUISyncProvider;
            //Setting this off the reactive chain so that the user doesn't feel any lag
            //do this at creation so WPO will display
            this.WinUISyncProvider.EnqueueAsync(() =>
            {
                TectonicSettings.SelectedStation = Model;
            }, DispatcherQueuePriority.Normal).FireAndForget(nameof(PerStationMapObjectPageVM), Environment.StackTrace);
        }

        public override string Title
        {
            get
            {
                return this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationMapObjectPage", "Title", "PerStation Map");
            }
        }



        /// <summary>
        /// Built on every read from two localized fragments around the model's name; with the
        /// default strings and a station named Alpha it yields "Station Alpha was Activated".
        /// </summary>
        public string StationSelectedText
        {
            get
            {
                var stationStr = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationMapObjectPage", "Station", "Station");
                var activatedStr = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationMapObjectPage", "wasActivated", "was Activated");

                return $"{stationStr} {Model.Name} {activatedStr}";
            }
        }

        public override async Task OnBladePageLoadedAsync()
        {
            await base.OnBladePageLoadedAsync();
            // Set only after the base load has completed, so anything the base assigns to
            // IsSelected ends up overridden with false.
            IsSelected = false;
        }

    }
}
