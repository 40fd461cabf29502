/*
 * Backs a flight-lookup panel. The user types an identifier into FlightId, and SearchCommand runs
 * Search, which validates the text and starts an asynchronous lookup through FlightService. The
 * result is shown as owner and aircraft type, or as an error, through bindable text and Visibility
 * properties. The shared lookupVersion counter goes up with each lookup and with every FlightId
 * change, so a lookup that finishes late can tell it is stale and leave the UI alone. Matching
 * lookups and blank searches write the identifier to TectonicSettings, and failures are sent to
 * Logger.
 */
using System.Reactive;
using System.Text.RegularExpressions;

using Acme.Core;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Flight;
using LanviTix.WinUI.Core.Interfaces.Services;

using ReactiveUI;

using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan
{
    public class FlightPlanVM : LanviTixViewModel
    {
        private string flightIdPlausibleRegexPattern;
        private string errorMessage;
        private Visibility loadingFlightInformationVisibility;
        private string ownerText;
        private string acTypeText;
        private Visibility flightSearchResultsVisibility;
        private IFlightService flightService;
        private Visibility errorMessageVisibility;
        private Visibility warningMessageVisibility;
        private string _flightId;
        /// <summary>
        /// Generation counter for lookups. Each lookup captures its value, and any later lookup or
        /// FlightId edit increments it, so results that come back late are dropped.
        /// </summary>
        private int lookupVersion;

        public FlightPlanVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, 
                            IFlightService flightService)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            ErrorMessageVisibility = Visibility.Collapsed;
            WarningMessageVisibility = Visibility.Collapsed;
            LoadingFlightInformationVisibility = Visibility.Collapsed;
            FlightSearchResultsVisibility = Visibility.Collapsed;
            // The pattern must be built before the Regex below is constructed from it.
            FlightIdPlausibleRegexPattern = CreateRegexPattern();
            FlightIdPlausibleRegex = new Regex(FlightIdPlausibleRegexPattern);
            // Subscribed before FlightService is assigned; that assignment raises PropertyChanged
            // too, but the handler reacts only to FlightId.
            PropertyChanged += FlightPlanVM_PropertyChanged;
            FlightService = flightService;
            // The can-execute stream re-reads IsSearchEnabled every time FlightId changes, so the
            // command enables or disables as the user types.
            SearchCommand = ReactiveCommand.Create(Search, this.WhenAnyValue(vm => vm.FlightId, (string _) => IsSearchEnabled));
            // Exceptions escaping Search are logged instead of faulting the command; the
            // subscription is disposed along with Disposables.
            SearchCommand.ThrownExceptions.Subscribe(exception => { Logger.LogException(exception);}).DisposeWith(Disposables);
        }

        public Visibility ErrorMessageVisibility
        {
            get => errorMessageVisibility;
            set => this.RaiseAndSetIfChanged(ref errorMessageVisibility, value);
        }

        public Visibility WarningMessageVisibility
        {
            get => warningMessageVisibility;
            set => this.RaiseAndSetIfChanged(ref warningMessageVisibility, value);
        }
      
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> SearchCommand { get; }

        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }
        public ITectonicSettings TectonicSettings { get; }

        /// <summary>
        /// Regex Pattern to determine a plausible flight identifier
        /// https://rubular.com/r/mWs7OPaRsHSCvP
        /// </summary>
        public string FlightIdPlausibleRegexPattern { get => flightIdPlausibleRegexPattern; set => this.RaiseAndSetIfChanged(ref flightIdPlausibleRegexPattern, value); }
        /// <summary>
        /// Blank text passes, so a search can clear the stored identifier, and so does anything
        /// longer than three characters. Only short entries must match the regex and also start
        /// with "N" or "C-": "N12" passes, while "ABC" matches the regex but fails the prefix
        /// check.
        /// </summary>
        public bool IsFlightIdTextValid { 
            get {
                return string.IsNullOrWhiteSpace(this.FlightId) || FlightId.Length > 3 ||  ( FlightIdPlausibleRegex.IsMatch(FlightId) && ( FlightId.StartsWith("N", StringComparison.OrdinalIgnoreCase) || FlightId.StartsWith("C-", StringComparison.OrdinalIgnoreCase) ) );
            }
        }

        /// <summary>
        /// Search for flight information by key (flight, master jet id, 
        /// </summary>
        public void Search()
        {
            // Clears any earlier result or error first; this does not touch FlightId, so
            // lookupVersion is not bumped here.
            this.CollapseAllInformationVisibilities();

            if (IsFlightIdTextValid)
            {
                GetFlightDetails(FlightId);
            }
            else
            {
                string tmpErrorMessage = "The flight identifier is not valid. Use the three letter (ICAO) operator code.  Two letter IATA codes are not supported";
                ErrorMessage = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("FlightPlan", "FlightIdentifierNotValid", tmpErrorMessage) ?? tmpErrorMessage;
                this.ErrorMessageVisibility = Visibility.Visible;
            }
        }

        public void CollapseAllInformationVisibilities()
        {
            ErrorMessageVisibility = Visibility.Collapsed;
            WarningMessageVisibility = Visibility.Collapsed;
            LoadingFlightInformationVisibility = Visibility.Collapsed;
            FlightSearchResultsVisibility = Visibility.Collapsed;
        }

        public string ErrorMessage { get => errorMessage; set => this.RaiseAndSetIfChanged(ref errorMessage, value);  }

        public Visibility LoadingFlightInformationVisibility { get => loadingFlightInformationVisibility; set => this.RaiseAndSetIfChanged(ref loadingFlightInformationVisibility, value); }

        public string OwnerText { get => ownerText; set => this.RaiseAndSetIfChanged(ref ownerText, value); }
        public string AcTypeText { get => acTypeText; set => this.RaiseAndSetIfChanged(ref acTypeText, value); }

        public Visibility FlightSearchResultsVisibility { get => flightSearchResultsVisibility; set => this.RaiseAndSetIfChanged(ref flightSearchResultsVisibility, value); }

        /// <summary>
        /// Runs as async void, so the caller cannot await it or see its exceptions; every failure
        /// must be handled by the catch below.
        /// </summary>
        private async void GetFlightDetails(string flightIdentifier)
        {
            // Captured before the first await and compared afterwards to see whether this lookup
            // is still the latest one.
            int version = ++lookupVersion;
            try
            {
                LoadingFlightInformationVisibility = Visibility.Visible;


                // if the text box is empty then remove the flight identifier from settings. Since this is not in a critical section we don't need thread sync

                if (string.IsNullOrWhiteSpace(flightIdentifier))
                {
                    ErrorMessageVisibility = Visibility.Collapsed;
                    FlightSearchResultsVisibility = Visibility.Collapsed;
                    // Stores the blank value, clearing the saved identifier; the finally block
                    // still hides the loading indicator on this early return.
                    TectonicSettings.FlightIdentifier = flightIdentifier;
                    return;
                }
               
                // Service failures come back as null rather than as exceptions, so they end up in
                // the "no information found" branch below.
                var wf = await GetFlightPlanInfoAsync(flightIdentifier);

                // A newer search or an edit to FlightId supersedes this lookup.
                if (version != lookupVersion)
                {
                    return;
                }

                // Only a CurrentStatus from 2 to 9 counts as a match; for example, 1 or 10 shows
                // the not-found message instead of results.
                if (wf != null && wf.CurrentStatus > 1 && wf.CurrentStatus < 10)
                {
                    TectonicSettings.FlightIdentifier = flightIdentifier;
                    OwnerText = wf.Owner;
                    AcTypeText = wf.Type;
                    FlightSearchResultsVisibility = Visibility.Visible;
                }
                else 
                {
                    string tmpErrorMessage = "No information found for flight '{0}'";
                    string errorMessageLanguage = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("FlightPlan", "NoFlightInformationFound", tmpErrorMessage) ?? tmpErrorMessage;    
                    // Fills the {0} placeholder of the template, whether default or localized,
                    // with the identifier the user searched for.
                    ErrorMessage = string.Format(errorMessageLanguage, flightIdentifier);
                    ErrorMessageVisibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                // The message is shown only if no newer lookup or edit has happened, but the
                // exception is logged either way.
                if (version == lookupVersion)
                {
                    string tmpErrorMessage = "There was an error retrieiving flight plan information.";
                    ErrorMessage = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("FlightPlan", "ErrorRetrievingFlighPlanInfo", tmpErrorMessage) ?? tmpErrorMessage;
                    ErrorMessageVisibility = Visibility.Visible;
                }
                var exCore = new Exception("Lanvitix.Windows.Common.Controls.FlightPlan.GetFlightDetails Failed", ex);
                Logger.LogException(exCore);
            }
            finally
            {
                // A stale lookup must not hide the indicator, because a newer lookup may still be
                // loading.
                if (version == lookupVersion)
                {
                    LoadingFlightInformationVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Turns any exception from FlightService into null, so callers only need to check for a
        /// missing result.
        /// </summary>
        private async Task<IFlightPlanInfo?> GetFlightPlanInfoAsync(string flightIdent) 
        {
            IFlightPlanInfo? wxInfo;
            try
            {
                wxInfo = await FlightService.GetFlightPlanInfoAsync(flightIdent);
            }
            catch (Exception)
            {
                // just return null and the UI will handle it
                wxInfo = null;
            }
           
            
            return wxInfo;
        }

        public bool IsSearchEnabled
        {
            get
            {
                // Blank text stays enabled so an empty search can clear the setting; otherwise at
                // least three non-space characters are needed, so "AB" disables the command and "
                // ABC " enables it.
                return string.IsNullOrWhiteSpace(FlightId) || FlightId?.Trim().Length > 2;
                
            }
        }

        /// <summary>
        /// Built once in the constructor; assigning FlightIdPlausibleRegexPattern later does not
        /// rebuild it.
        /// </summary>
        public Regex FlightIdPlausibleRegex { get; private set; }

        public IFlightService FlightService { get => flightService; set => this.RaiseAndSetIfChanged(ref flightService, value); }
        public string FlightId
        {
            get => this._flightId;
            set => this.RaiseAndSetIfChanged(ref _flightId, value);
        }

        private void FlightPlanVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FlightId))
            { 
              // Invalidates any lookup in flight and hides old output, so results never show next
              // to text they no longer match.
              lookupVersion++;
              CollapseAllInformationVisibilities();
            }
        }

        private string CreateRegexPattern()
        {
            string RegexIcaoIataAlpha_123 = "[a-zA-Z]{3}.*";
            string RegexNumPrefix = @"(?i)(N[1-9]|N[1-9][A-Z]|N[1-9][A-Z]{2}|N[1-9][0-9]|N[1-9][0-9][A-Z]|N[1-9][0-9][A-Z]{2}|N[1-9][0-9]{2}|N[1-9][0-9]{2}[A-Z]|N[1-9][0-9]{2}[A-Z]{2}|N[1-9][0-9]{3}|N[1-9][0-9]{3}[A-Z]|N[1-9][0-9]{4}|N[1-9].*)";
            string RegexAlphaPreX = "C-.*";
            // The three alternatives are joined with no anchors, so IsMatch succeeds if any branch
            // matches anywhere in the text. The (?i) option sits inside the N-prefix group and so
            // applies only to that branch.
            return $"({RegexIcaoIataAlpha_123})|({RegexNumPrefix})|({RegexAlphaPreX})";
        }
    }
}
