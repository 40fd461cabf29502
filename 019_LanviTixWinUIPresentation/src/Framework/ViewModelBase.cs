/*
 * Base view model that stores the injected logger, string resources, both settings objects and the
 * UI sync provider, and exposes them to subclasses as protected properties. It also owns one
 * CompositeDisposable for the view model's whole lifetime. Activation through the IViewModelBase
 * interface forwards that same set to the overridable HandleActivation. Dispose releases
 * everything added to it.
 */
using System.Reactive.Disposables;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Presentation.Framework
{
    public abstract class ViewModelBase : ObservableRecipient, IViewModelBase, IDisposable
    {
        /// <summary>
        /// One set for the whole lifetime; it is not replaced per activation, so entries added on
        /// each activation stay until Dispose.
        /// </summary>
        private readonly CompositeDisposable _disposables;
        private readonly IWinUISyncProvider _winUISyncProvider;
        private readonly ILanviTixLogger _logger;
        private readonly IStringResourceObtainer _stringResourceObtainer;
        private readonly IClientSettings _clientSettings;
        private readonly ITectonicSettings _tectonicSettings;

        /// <summary>
        /// Stores each service as given, with no null checks.
        /// </summary>
        protected ViewModelBase(
            ILanviTixLogger logger, 
            IStringResourceObtainer stringResourceObtainer,
            IClientSettings clientSettings, 
            ITectonicSettings tectonicSettings, 
            IWinUISyncProvider winUISyncProvider)
        {
            _disposables = [];
            _winUISyncProvider = winUISyncProvider;
            _logger = logger;
            _stringResourceObtainer = stringResourceObtainer;
            _clientSettings = clientSettings;
            _tectonicSettings = tectonicSettings;
        }

        /// <summary>
        /// Explicit interface member called by the view bases on every Loaded; it always passes the
        /// shared lifetime set.
        /// </summary>
        void IViewModelBase.HandleActivation()
        {
            HandleActivation(_disposables);
        }

        /// <summary>
        /// Override to register subscriptions; a view reloaded twice calls this twice with the same
        /// set.
        /// </summary>
        public virtual void HandleActivation(CompositeDisposable disposables)
        {

        }

        public void Dispose()
        {
            _disposables.Dispose();
        }

        protected CompositeDisposable Disposables => _disposables;

        protected IWinUISyncProvider WinUISyncProvider => _winUISyncProvider;

        protected ILanviTixLogger Logger => _logger;
        protected IStringResourceObtainer StringResourceObtainer => _stringResourceObtainer;

        protected IClientSettings ClientSettings => _clientSettings;

        protected ITectonicSettings TectonicSettings => _tectonicSettings;
    }
}
