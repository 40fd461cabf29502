/*
 * Abstract base for a blade page that shows the details of one model, holding the model, an
 * optional zoom suggester and a cleaned-up locations string. Subclasses feed locations in through
 * the setter or FillMapObjectDetails and can build an alert shut-off command from client settings.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using ReactiveUI;
using TectonicWinUI.Interfaces;
using TectonicWinUI.Models.Alerts;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public abstract class MapObjectDetailPageVM<TModel> : BladePageVM, IMapObjectDetailPageVM<TModel>
    {
        public MapObjectDetailPageVM(IFrameContainer frameContainer, TModel model) : base(frameContainer)
        {
            Model = model;
        }

        private TModel model;
        public TModel Model
        {
            get => model;
            set => this.RaiseAndSetIfChanged(ref model, value);
        }

        private IMapZoomSuggester mapZoomSuggester;
        public IMapZoomSuggester MapZoomSuggester
        {
            get => mapZoomSuggester;
            set => this.RaiseAndSetIfChanged(ref mapZoomSuggester, value);
        }

        private string _locations;
        public virtual string LocationsTextBlockText
        {
            get => _locations;
            set
            {
                // Notifications are raised by hand because the stored value is trimmed first; they
                // fire even when the value does not change.
                this.RaisePropertyChanging();

                var next = value;
                if (next != null)
                {
                    // sometimes all strings we're getting end with - without any numbers after it
                    // Leading to string that contains only `-` in our UI.
                    next = next.TrimEnd('-', ' ');
                }

                // For example "Kent, Ottawa -" is stored as "Kent, Ottawa", and a lone "-" becomes
                // an empty string.
                _locations = next;
                this.RaisePropertyChanged();
            }
        }

        protected virtual void FillMapObjectDetails(DetailsBase infoDetails)
        {
            // Null details or null locations leave the current text untouched instead of clearing
            // it.
            if (infoDetails?.Locations != null)
            {
                LocationsTextBlockText = infoDetails.Locations;
            }
        }

        protected static IRelayCommand<string> CreateShutOffAlertTypeCommand(IClientSettings clientSettings) =>
            new RelayCommand<string>(phenomKey =>
            {
                // Blank keys are ignored, and settings that do not implement IAlertSettingsOwner
                // make the command do nothing.
                if (!string.IsNullOrWhiteSpace(phenomKey))
                {
                    (clientSettings as IAlertSettingsOwner)?.MapAlerts.TryShutOffAlertType(phenomKey);
                }
            });
    }
}
