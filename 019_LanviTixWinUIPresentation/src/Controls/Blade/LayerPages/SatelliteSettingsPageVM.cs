/*
 * Backs a blade page that lists satellites and keeps the user's own list in settings. When the
 * page loads, StartAsync runs ProcessAsync once. ProcessAsync fills Satellites with entries from
 * the satellite service, then with user entries read from TectonicSettings.UserSatelliteListJson,
 * and selects the entry whose Url matches SatelliteToTrack. The search command looks up an ID and
 * reports the outcome in SatelliteSearchMessage. The add command appends the found satellite to
 * both lists and saves UserSatellites as JSON. User entries raise ShouldBeRemoved to be taken out
 * again, and choosing a satellite writes its Url back to the settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.Satellite;
using Newtonsoft.Json;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public partial class SatelliteSettingsPageVM : BladePageVM
    {
        /// <summary>
        /// Used as the resource page key for every localized string lookup on this page.
        /// </summary>
        private const string ResourcePageName = "SatelliteSettingsPage";

        private ObservableCollection<SatelliteVM> _satellites;
        /// <summary>
        /// Default prompt text. Its nameof is also the resource key, so the lookup key and the
        /// fallback stay paired.
        /// </summary>
        private const string EnterSatelliteString = "Enter Satellite ID and press Find";
        private Visibility _satelliteInitializationErrorMessageVisibility;
        private SatelliteVM _selectedSatellite;
        private Visibility _loadingVisibility;
        private string _satelliteSearchTerm;
        private string _satelliteSearchMessage;
        private SatelliteVM _searchedSatellite;

        /// <summary>
        /// Service satellites come first, then user ones. The add command's can-execute check
        /// re-runs when this property is reassigned, not when items are added or removed.
        /// </summary>
        public ObservableCollection<SatelliteVM> Satellites { 
            get => _satellites;
            set => this.RaiseAndSetIfChanged(ref _satellites, value);
        }

        public IStringResourceObtainer StringResourceObtainer { get; }
        public ITectonicSettings TectonicSettings { get; }
        public ILanviTixLogger Logger { get; }

        public SatelliteSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
            ITectonicSettings tectonicSettings, 
            IFrameContainer FrameContainer,
            ISatelliteService satelliteService,
            ILanviTixLogger logger)
            : base(FrameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            SatelliteService = satelliteService;
            Logger = logger;
            Satellites = [];
            // Falls back to the built-in English text when the obtainer is null or the lookup
            // yields null.
            SatelliteSearchMessage = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    ResourcePageName, nameof(EnterSatelliteString), 
                    EnterSatelliteString) ?? EnterSatelliteString;

            // CanExecuteSearch is re-read on every change of SatelliteSearchTerm, so search is
            // enabled only for a non-empty term.
            SearchBySearchTermCommand = ReactiveCommand.CreateFromTask(SearchBySearchTermAsync,
                this.WhenAnyValue(vm => vm.SatelliteSearchTerm).Select(_ => CanExecuteSearch));
            // The combine selector ignores its inputs and reads CanExecuteAddSearchedSatellite, so
            // it re-evaluates whenever SearchedSatellite or Satellites is reassigned.
            AddSearchedSatelliteCommand = ReactiveCommand.Create(AddSearchedSatellite,
                this.WhenAnyValue(vm => vm.SearchedSatellite, vm => vm.Satellites,
                    (_, _) => CanExecuteAddSearchedSatellite));

            // Exceptions that escape either command are logged. The subscriptions are disposed
            // with the page's Disposables.
            SearchBySearchTermCommand.ThrownExceptions.Subscribe(
                exception => Logger.LogException(exception)).DisposeWith(Disposables);
            AddSearchedSatelliteCommand.ThrownExceptions.Subscribe(
                exception => Logger.LogException(exception)).DisposeWith(Disposables);
        }

        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> SearchBySearchTermCommand { get; }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> AddSearchedSatelliteCommand { get; }

        public Visibility SatelliteInitializationErrorMessageVisibility
        {
            get => _satelliteInitializationErrorMessageVisibility;
            // Also raises a change for the inverse property, so bindings to
            // NotSatelliteInitializationErrorMessageVisibility refresh together with this one.
            set => this.RaiseAndSetIfChangedAlso(ref _satelliteInitializationErrorMessageVisibility, value,
                new[] { nameof(NotSatelliteInitializationErrorMessageVisibility) });
        }

        public Visibility NotSatelliteInitializationErrorMessageVisibility
        {
            get => SatelliteInitializationErrorMessageVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        public SatelliteVM SelectedSatellite
        {
            get => _selectedSatellite;
            // The setter is written out so that OnSelectedSatelliteChanged runs after the field is
            // updated and between the changing and changed notifications.
            set
            {
                if (EqualityComparer<SatelliteVM>.Default.Equals(_selectedSatellite, value))
                    return;
                this.RaisePropertyChanging();
                _selectedSatellite = value;
                OnSelectedSatelliteChanged(value);
                this.RaisePropertyChanged();
            }
        }

        public Visibility LoadingVisibility
        {
            get => _loadingVisibility;
            set => this.RaiseAndSetIfChangedAlso(ref _loadingVisibility, value,
                new[] { nameof(NotLoadingVisibility) });
        }

        public Visibility NotLoadingVisibility
        {
            get => LoadingVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Loading the page is what starts the satellite list population.
        /// </summary>
        public override async Task OnBladePageLoadedAsync()
        {
            await base.OnBladePageLoadedAsync();
            await StartAsync();
        }

        [RelayCommand]
        public async Task StartAsync()
        {
            // IsRunning is set here and never reset. ProcessAsync therefore runs at most once per
            // instance, and reloading the page does not append duplicate entries.
            if (IsRunning)
                return;

            IsRunning = true;
            await ProcessAsync();
        }

        public async Task ProcessAsync()
        {
            try
            {
                LoadingVisibility = Visibility.Visible;
                SatelliteInitializationErrorMessageVisibility = Visibility.Collapsed;

                // Service entries are added before user entries. If both hold the same Url,
                // FirstOrDefault in TryToSelectASatelliteFromTectonic picks the service entry.
                Satellites.AddRange(await GetFeaturedSatellitesAsync());

                // Only this list is serialized back to settings, so service satellites are never
                // persisted.
                UserSatellites = await GetUserSavedSatellitesAsync();
                Satellites.AddRange(UserSatellites);

                TryToSelectASatelliteFromTectonic();
            }
            catch (Exception)
            {
                // Any failure shows the error message. Entries added before the failure stay in
                // Satellites.
                SatelliteInitializationErrorMessageVisibility = Visibility.Visible;
            }
            finally
            {
                // Loading is hidden on both success and failure.
                LoadingVisibility = Visibility.Collapsed;
            }
        }

        private void TryToSelectASatelliteFromTectonic()
        {
            var tectonicSatellite = TectonicSettings.SatelliteToTrack;

            // With no match, the result is null. If nothing was selected before, the setter
            // returns early and the settings are not touched. With a match, the setter writes the
            // same Url back through OnSelectedSatelliteChanged.
            SelectedSatellite = Satellites.FirstOrDefault(s => s.Satellite.Url == tectonicSatellite);
        }

        private async Task<List<SatelliteVM>> GetUserSavedSatellitesAsync()
        {
            // Awaits nothing real, so the method completes synchronously.
            await Task.CompletedTask;

            var usersSatelliteListJson = TectonicSettings.UserSatelliteListJson;
            var deserializedUserSatellites = JsonConvert.DeserializeObject<List<Satellite>>(usersSatelliteListJson);
            // A JSON null deserializes to null, which becomes an empty list. User entries are
            // built with true, while service entries are built with false.
            var userSatellites = deserializedUserSatellites?.Select(s => new SatelliteVM(s, true)).ToList() ?? [];

            foreach (var satellite in userSatellites)
            {
                // Only user entries are hooked, so removal requests from service entries are not
                // handled here.
                satellite.ShouldBeRemoved += SearchedSatellite_ShouldBeRemoved;
            }

            return userSatellites;
        }

        private async Task<IEnumerable<SatelliteVM>> GetFeaturedSatellitesAsync()
        {
            var featuredSatellites = await SatelliteService.GetFeaturedSatellitesAsync();

            // A null service result becomes an empty sequence. The projection is lazy and is
            // enumerated once by AddRange.
            var satelliteVMs = featuredSatellites?.
                Select(s => new SatelliteVM(s, false)) ?? [];
            return satelliteVMs;
        }

        public bool IsRunning { get; private set; }
        public ISatelliteService SatelliteService { get; }

        public string SatelliteSearchTerm
        {
            get => _satelliteSearchTerm;
            set => this.RaiseAndSetIfChanged(ref _satelliteSearchTerm, value);
        }

        public string SatelliteSearchMessage
        {
            get => _satelliteSearchMessage;
            set => this.RaiseAndSetIfChanged(ref _satelliteSearchMessage, value);
        }

        public SatelliteVM SearchedSatellite
        {
            get => _searchedSatellite;
            set => this.RaiseAndSetIfChanged(ref _searchedSatellite, value);
        }

        public async Task SearchBySearchTermAsync()
        {
            try
            {
                // Cleared first so a stale result cannot be added while the new lookup runs.
                SearchedSatellite = null;

                // Exact, case-sensitive match on Id. For example, if the term equals an existing
                // entry's Id, the "already belongs" message shows that Id and Name, and the
                // service is not called.
                var existingSatellite = Satellites.FirstOrDefault(s => s.Satellite.Id == SatelliteSearchTerm);

                if (existingSatellite != null)
                {
                    var alreadyBelongsMessage = "The id: {0} already belongs to \r\n{1} in the satellite list";
                    SatelliteSearchMessage = string.Format(StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                        ResourcePageName, 
                        "IdAlreadyBelongsToString",
                        alreadyBelongsMessage) ?? alreadyBelongsMessage, existingSatellite.Satellite.Id, existingSatellite.Satellite.Name);
                    return;
                }

                // A null result falls through to the not-found message.
                var statellite = await SatelliteService.GetSatelliteAsync(SatelliteSearchTerm);

                if (statellite != null)
                {
                    // Built with true, like the saved user entries.
                    SearchedSatellite = new SatelliteVM(statellite, true);
                    
                    var clickAddMessage = "Found: {0} \r\nClick add to include in your list";

                    SatelliteSearchMessage = string.Format(StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                        ResourcePageName,
                        "ClicktoAddSatelitteFoundString",
                        clickAddMessage) ?? clickAddMessage,
                        SearchedSatellite.Satellite.Name);
                    return;
                }

                var notFoundMessage = "Not Found: {0}\r\nThere isn't an entry in the catalog with an ID of: {1}";

                // The term fills both placeholders of the not-found text.
                SatelliteSearchMessage = string.Format(StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    ResourcePageName,
                    "NotFoundString",
                    notFoundMessage) ?? notFoundMessage,
                    SatelliteSearchTerm, SatelliteSearchTerm); 
            }
            catch (Exception)
            {
                // Lookup exceptions end as the same not-found message instead of propagating, so
                // ThrownExceptions does not see them.
                var notFoundMessage = "Not Found: {0}\r\nThere isn't an entry in the catalog with an ID of: {1}";

                SatelliteSearchMessage = string.Format(StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    ResourcePageName,
                    "NotFoundString",
                    notFoundMessage) ?? notFoundMessage,
                    SatelliteSearchTerm, SatelliteSearchTerm);
            }
            finally
            {
                // Runs on every outcome. Clearing the term disables the search command until new
                // text is typed.
                SatelliteSearchTerm = string.Empty;
            }
        }

        public bool CanExecuteSearch => !string.IsNullOrEmpty(SatelliteSearchTerm);

        public void AddSearchedSatellite()
        {
            // Guards against adding an entry that Satellites already contains.
            if (!Satellites.Contains(SearchedSatellite))
            {
                // Hooked before adding, so the new entry can request its own removal.
                SearchedSatellite.ShouldBeRemoved += SearchedSatellite_ShouldBeRemoved;

                Satellites.Add(SearchedSatellite);
                // UserSatellites is assigned in ProcessAsync, so this path depends on loading
                // having reached that step.
                UserSatellites.Add(SearchedSatellite);
                SaveUserSatellites();
                // Clearing SearchedSatellite re-runs the add can-execute check, which disables the
                // command.
                SearchedSatellite = null;
                SatelliteSearchMessage = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    ResourcePageName, nameof(EnterSatelliteString),
                    EnterSatelliteString) ?? EnterSatelliteString;
            }
        }

        private void SaveUserSatellites()
        {
            // Only the satellite models are serialized, not the view-model wrappers.
            var userSatellites = UserSatellites.Select(e => e.Satellite).ToList();
            var serializedSatellites = JsonConvert.SerializeObject(userSatellites);
            // GetUserSavedSatellitesAsync reads this value back on the next load.
            TectonicSettings.UserSatelliteListJson = serializedSatellites;
        }

        public bool CanExecuteAddSearchedSatellite
        {
            get => SearchedSatellite != null && !Satellites.Contains(SearchedSatellite);
        }
        /// <summary>
        /// Null until ProcessAsync assigns it.
        /// </summary>
        public List<SatelliteVM> UserSatellites { get; private set; }

        public void RemoveUserSatellite(SatelliteVM value)
        {
            // Detaches the handler so the removed item no longer refers back to this page.
            value.ShouldBeRemoved -= SearchedSatellite_ShouldBeRemoved;
            Satellites.Remove(value);
            UserSatellites.Remove(value);
            // Rewrites the persisted JSON without the removed entry.
            SaveUserSatellites();
        }

        private void SearchedSatellite_ShouldBeRemoved(object sender, SatelliteVM satelliteVM)
        {
            RemoveUserSatellite(satelliteVM);
        }

        /// <summary>
        /// When the satellite is shown and map centering is on, centering is switched off around
        /// the SatelliteToTrack update and then restored. For example, with showing and centering
        /// both true, the steps are false, then the new Url, then true. With showing false, only
        /// the Url is written.
        /// </summary>
        private void OnSelectedSatelliteChanged(SatelliteVM value)
        {
            var centerMap = TectonicSettings.IsSatelliteTrackCenterMapEnabled;
            var showingSatellite = TectonicSettings.IsShowingSatellite;
            if (showingSatellite && centerMap)
            {
                TectonicSettings.IsSatelliteTrackCenterMapEnabled = false;
            }

            // A null selection clears the tracked satellite setting.
            TectonicSettings.SatelliteToTrack = value?.Satellite?.Url;

            if (showingSatellite)
            {
                TectonicSettings.IsSatelliteTrackCenterMapEnabled = centerMap;
            }
        }

        public override string Title
        {
            get
            {
                // The title is localized on every read, falling back to this default.
                var defaultString = "Orbital Tracker";
                return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                        ResourcePageName,
                        nameof(Title), defaultString)
                    ?? defaultString;
            }
        }
    }
}
