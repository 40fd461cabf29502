/*
 * Lets the user pick an earthquake severity filter and a time-period filter from localized labels,
 * and stores each pick in the shared tectonic settings as an integer index. For each filter, the
 * constructor builds the label list, a label-to-index map and its reverse, then selects the label
 * that matches the stored index. Changing either selected item looks the label up in its map and
 * writes the index back. The settings object therefore remains the only place where the chosen
 * values persist.
 */
using System.Collections.Generic;
using System.Linq;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class EarthquakeSettingsPageVM : BladePageVM
    {
        /// <summary>
        /// Each localized label is kept in a field so that the item lists and the lookup maps below
        /// are built from identical values.
        /// </summary>
        public string severitySignificantItem;

        public string severityM45PlusItem;

        public string severityM25PlusItem;

        public string severityM10PlusItem;

        public string severityAllItem;

        public string timePeriodPastHourItem;

        public string timePeriodPastDayItem;

        public string timePeriodPastWeekItem;

        public string timePeriodPastMonthItem;

        /// <summary>
        /// Maps a displayed label to the index stored in TectonicSettings; for example, "M2.5+"
        /// maps to 2. Labels must be distinct and non-null, because the dictionary initializer
        /// throws on a repeated or null key.
        /// </summary>
        private Dictionary<string, int> severityStringIntDic;

        /// <summary>
        /// Reverse of the map above. It is used only to pick the initial selection from the stored
        /// index.
        /// </summary>
        private Dictionary<int, string> severityIntStringDic;

        private Dictionary<string, int> timePeriodStringIntDic;

        private Dictionary<int, string> timePeriodIntStringDic;

        private List<string> _severityItems;

        private string _severitySelecteItem;

        private List<string> _timePeriodItems;

        private string _timePeriodSelecteItem;

        /// <summary>
        /// Both dependencies are assigned before the Create methods run, because those methods read
        /// the string obtainer and the stored indices.
        /// </summary>
        public EarthquakeSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer)
            : base(FrameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            CreateSeverityItems();
            CreateTimePeriodItems();
        }

        private void CreateTimePeriodItems()
        {
            timePeriodPastHourItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "timePeriodPastHourItem", "Past Hour");
            timePeriodPastDayItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "timePeriodPastDayItem", "Past Day");
            timePeriodPastWeekItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "timePeriodPastWeekItem", "Past Week");
            timePeriodPastMonthItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "timePeriodPastMonthItem", "Past Month");

            // The list order matches the indices in the map below, so a label's position in the
            // list equals its stored value.
            TimePeriodItems = new List<string>
            {
                timePeriodPastHourItem,
                timePeriodPastDayItem,
                timePeriodPastWeekItem,
                timePeriodPastMonthItem,
            };

            timePeriodStringIntDic = new Dictionary<string, int>
                                     {
                                         { timePeriodPastHourItem, 0 },
                                         { timePeriodPastDayItem, 1 },
                                         { timePeriodPastWeekItem, 2 },
                                         { timePeriodPastMonthItem, 3 },
                                     };

            // Built by swapping keys and values, so index 3 yields the "Past Month" label or its
            // localized text.
            timePeriodIntStringDic = timePeriodStringIntDic.ToDictionary(kv => kv.Value, kv => kv.Key);

            // EarthquakeRecency must be 0 to 3, since any other value throws KeyNotFoundException
            // here. Setting the property runs its change handler, which writes the same index back
            // to the settings.
            TimePeriodSelecteItem = timePeriodIntStringDic[TectonicSettings.EarthquakeRecency];
        }

        private void CreateSeverityItems()
        {
            severitySignificantItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "severitySignificantItem", "Significant");
            severityM45PlusItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "severityM45PlusItem", "M4.5+");
            severityM25PlusItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "severityM25PlusItem", "M2.5+");
            severityM10PlusItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "severityM10PlusItem", "M1.0+");
            severityAllItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "severityAllItem", "All");

            SeverityItems = new List<string>
            {
                severitySignificantItem,
                severityM45PlusItem,
                severityM25PlusItem,
                severityM10PlusItem,
                severityAllItem,
            };

            severityStringIntDic = new Dictionary<string, int>
                                   {
                                       { severitySignificantItem, 0 },
                                       { severityM45PlusItem, 1 },
                                       { severityM25PlusItem, 2 },
                                       { severityM10PlusItem, 3 },
                                       { severityAllItem, 4 },
                                   };

            severityIntStringDic = severityStringIntDic.ToDictionary(kv => kv.Value, kv => kv.Key);

            // EarthquakeSeverity must be 0 to 4; a stored 1, for example, selects the M4.5+ label.
            // The maps must already exist here, because the setter's handler reads
            // severityStringIntDic.
            SeveritySelecteItem = severityIntStringDic[TectonicSettings.EarthquakeSeverity];
        }

        public List<string> SeverityItems
        {
            get => _severityItems;
            set => this.RaiseAndSetIfChanged(ref _severityItems, value, nameof(SeverityItems));
        }

        public string SeveritySelecteItem
        {
            get => _severitySelecteItem;
            set
            {
                // Reselecting the same label skips both the notifications and the settings write.
                if (Equals(_severitySelecteItem, value))
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(SeveritySelecteItem));
                _severitySelecteItem = value;
                // The settings are updated between the Changing and Changed notifications, so
                // Changed listeners already see the new index in TectonicSettings.
                OnSeveritySelecteItemChanged(value);
                this.RaisePropertyChanged(nameof(SeveritySelecteItem));
            }
        }

        public List<string> TimePeriodItems
        {
            get => _timePeriodItems;
            set => this.RaiseAndSetIfChanged(ref _timePeriodItems, value, nameof(TimePeriodItems));
        }

        public string TimePeriodSelecteItem
        {
            get => _timePeriodSelecteItem;
            set
            {
                if (Equals(_timePeriodSelecteItem, value))
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(TimePeriodSelecteItem));
                _timePeriodSelecteItem = value;
                OnTimePeriodSelecteItemChanged(value);
                this.RaisePropertyChanged(nameof(TimePeriodSelecteItem));
            }
        }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        private void OnSeveritySelecteItemChanged(string value)
        {
            // A null label, or one that isn't in the map, leaves the stored severity unchanged.
            if (value != null && severityStringIntDic.TryGetValue(value, out int int1))
            {
                TectonicSettings.EarthquakeSeverity = int1;
            }
        }

        private void OnTimePeriodSelecteItemChanged(string value)
        {
            // As with severity, an unknown or null label leaves the stored recency as it was.
            if (value != null && timePeriodStringIntDic.TryGetValue(value, out int int1))
            {
                TectonicSettings.EarthquakeRecency = int1;
            }
        }

        public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("EarthquakeSettingsPage", "Title", "Earthquakes");
    }
}
