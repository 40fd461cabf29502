/*
 * Sorts map object view models into titled groups for a grouped XAML list. GetCollectionViewSource
 * groups the items by the title GetGroupTitle picks from each map object's type. It wraps each
 * group in a MapObjectVMListGroup record and orders the groups with a comparer that inspects each
 * group's first element through IsGroupOf.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Tectonic;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;
using TectonicWinUI.Models.MapObjects.CameraStream;
using TectonicWinUI.Models.MapObjects;
using System.Linq;
using LanviTix.WinUI.Core.Models;
using Microsoft.UI.Xaml.Data;
using System.Diagnostics;
using Microsoft.UI.Xaml;
using LanviTix.Languages;

#nullable enable
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPage
{
    public class MapObjectVMGrouper
    {
    /// <summary>
    /// Shortcut to the localized strings most titles come from; some branches below reach the same
    /// resources through the full path.
    /// </summary>
    private static Localized.PresentationResources.MapobjectdetaildefaultpageResources Mapobjectdetaildefaultpage => Localized.Presentation.Mapobjectdetaildefaultpage;
        public MapObjectVMGrouper(IEnumerable<MapObjectVM> mapObjectVMList, ILanviTixLogger logger)
        {
            this.mapObjectVMList = mapObjectVMList;
            this.logger = logger;
        }

        private readonly IEnumerable<MapObjectVM> mapObjectVMList;
        private readonly ILanviTixLogger logger;

        public CollectionViewSource GetCollectionViewSource()
        {
            // IsSourceGrouped with ItemsPath makes the view treat each Source element as a group
            // whose items come from its MapObjectVMList property.
            var cvs = new CollectionViewSource
            {
                IsSourceGrouped = true, 
                ItemsPath = new PropertyPath(nameof(MapObjectVMListGroup.MapObjectVMList))
            };

            // Items with equal titles share a group, so the title text decides grouping: photo and
            // user photo objects both land under the weather photos title. The query is lazy and
            // runs when the view enumerates Source.
            var c = mapObjectVMList.GroupBy(e => GetGroupTitle(e.MapObject), g => g)
                .Select(g => new MapObjectVMListGroup(g.Key, g))
                .Order(Comparer<MapObjectVMListGroup>.Create(
                    (g1, g2) =>
                    {
                        // PerStationMapObject groups must be the first group.
                        if (this.IsGroupOf<PerStationMapObject>(g1))
                            return -1;
                        else if (this.IsGroupOf<PerStationMapObject>(g2))
                            return 1;

                        if (IsHurricaneGroup(g1))
                            return -1;
                        else if (IsHurricaneGroup(g2))
                            return 1;

                        if (this.IsGroupOf<PhotoObjectMapObject>(g1) || this.IsGroupOf<UserPhotoObjectMapObject>(g1))
                            return -1;
                        else if (this.IsGroupOf<PhotoObjectMapObject>(g2) || this.IsGroupOf<UserPhotoObjectMapObject>(g2))
                            return 1;

                        // Two earthquake groups rank by their first elements' magnitudes, highest
                        // first, so the band above 4 precedes the band up to 1; an earthquake
                        // group against any other group falls through to title order.
                        if (this.IsGroupOf<Earthquake>(g1, out var earthquake1) && this.IsGroupOf<Earthquake>(g2, out var earthquake2))
                            return -Comparer<double>.Default.Compare(earthquake1.Magnitude, earthquake2.Magnitude);

                        // Any other pair sorts by title, using string.Compare's culture-sensitive
                        // default.
                        return string.Compare(g1.Title, g2.Title);
                    }));
            cvs.Source = c;
            return cvs;
        }

        /// <summary>
        /// Tests the runtime type branch by branch and takes the first match.
        /// </summary>
        public string GetGroupTitle(IMapObject mapObject)
        {
            var header = string.Empty; 

			if (mapObject is Hurricane or HurricaneV3 or HistoricalHurricaneMapObject or HurricaneLite)
				header = Mapobjectdetaildefaultpage.HurricaneTracker;
			else if (mapObject is PerStationMapObject)
				header = Mapobjectdetaildefaultpage.RadarStations;
			else if (mapObject is SnowOutlook or SpcOutlook)
				header = Mapobjectdetaildefaultpage.WeatherOutlooks;
			else if (mapObject is NWSEvent or UKAlertMapObject or AlertMapObject or SpecialStatementInfo)
				header = Mapobjectdetaildefaultpage.WeatherAlerts;
			else if (mapObject is AirmetSigmet airmetSigmet)
				header = airmetSigmet.IsAirmetSigmet ? Mapobjectdetaildefaultpage.Airmets : Mapobjectdetaildefaultpage.Sigmets;
			else if (mapObject is Tfr)
				header = Mapobjectdetaildefaultpage.TemporaryFlightRestrictions;
			else if (mapObject is Earthquake earthquake)
			{
				// Traced through the switch, 0.8 maps to the up-to-1 band, 2.5 to the above-1
				// band, 3.2 to the above-2.5 band and 4.1 to the above-4 band. A NaN magnitude
				// matches no relational pattern and yields an empty string.
				header = earthquake.Magnitude switch
				{
					<= 1 => Mapobjectdetaildefaultpage.EarthquakesMagnitudeLtEt1,
					> 1 and <= 2.5 => Mapobjectdetaildefaultpage.EarthquakesMagnitudeGt1,
					> 2.5 and <= 4 => Mapobjectdetaildefaultpage.EarthquakesMagnitudeGt25,
					> 4 => Mapobjectdetaildefaultpage.EarthquakesMagnitudeGt4,
					_ => string.Empty
				};
			}
			else if (mapObject is Wildfire)
				header = Mapobjectdetaildefaultpage.Wildfires;
			else if (mapObject is TropicalOutlookInfo)
				header = Mapobjectdetaildefaultpage.AreasOfInterest;		
			else if (mapObject is PowerOutageInfo)
				header = Mapobjectdetaildefaultpage.PowerOutages;
			else if (mapObject is CustomDataOverlayInfo)
				header = Mapobjectdetaildefaultpage.CustomDatas;
            else if (mapObject is AvalancheMapObject)
                header = Mapobjectdetaildefaultpage.Avalanches;
			else if (mapObject is StormChaserVideoMO)
                header = LanviTix.Languages.Localized.Presentation.Mapobjectdetaildefaultpage.LiveStreams;
            else if (mapObject is CameraStreamContainerMO)
                header = LanviTix.Languages.Localized.Presentation.Mapobjectdetaildefaultpage.CameraStreams;
            else if (mapObject is WeatherDataSample)
                header = LanviTix.Languages.Localized.Presentation.Mapobjectdetaildefaultpage.WeatherDataSample;
            else if (mapObject is PhotoObjectMapObject or UserPhotoObjectMapObject)
                header = Mapobjectdetaildefaultpage.WeatherPhotos;
			else if (mapObject is MesoscaleMapObject)
				header = LanviTix.Languages.Localized.Presentation.Stringsupport.MesoscaleDiscussionsMapObjectGroupTitle;
			else if (mapObject is MeteorologyNoteMapObject)
				header = LanviTix.Languages.Localized.Presentation.Stringsupport.MeteorologyNotesMapObjectGroupTitle;

            // An empty header means no branch or band matched. The error is logged and an attached
            // debugger stops, then the object's own Header becomes the title so the item still
            // gets a group.
            if (header == string.Empty)
            {
                logger.LogError($"MapObjectVMGrouper->GetGroupTitle: {mapObject.GetType()} is not added yet.");
                if (Debugger.IsAttached) { Debugger.Break(); }
                header = mapObject.Header; 
            }

            return header;
        }
    
        public bool IsGroupOf<TGroupElementType>(MapObjectVMListGroup group) => IsGroupOf<TGroupElementType>(group, out var firstElement);
        /// <summary>
        /// Only the first element is tested, relying on groups being built by title. GroupBy yields
        /// no empty groups, so First does not throw for groups built here.
        /// </summary>
        public bool IsGroupOf<TGroupElementType>(MapObjectVMListGroup group, out TGroupElementType firstElement)
        {
            if (group.MapObjectVMList.First().MapObject is TGroupElementType e1)
            {
                firstElement = e1;
                return true;
            }
            firstElement = default!;
            return false; 
        }

        public bool IsHurricaneGroup(MapObjectVMListGroup group) => 
            IsGroupOf<Hurricane>(group) || IsGroupOf<HurricaneV3>(group) ||
            IsGroupOf<HistoricalHurricaneMapObject>(group) || IsGroupOf<HurricaneLite>(group);
    }

    /// <summary>
    /// Title is both the grouping key and the fallback sort key.
    /// </summary>
    public record MapObjectVMListGroup(
        string Title, 
        IEnumerable<MapObjectVM> MapObjectVMList);
}
