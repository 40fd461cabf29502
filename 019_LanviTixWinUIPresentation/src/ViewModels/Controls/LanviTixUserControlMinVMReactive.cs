/*
 * ReactiveUI version of the minimal user-control view model. The logger and string resources raise
 * change notifications through RaiseAndSetIfChanged, and the constructor rejects null for both.
 * Subclasses add their subscriptions to Disposables, and Dispose releases them.
 */
using System.Reactive.Disposables;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public class LanviTixUserControlMinVMReactive : ReactiveObject, ILanviTixUserControlMinVM, IDisposable
    {
        public LanviTixUserControlMinVMReactive(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        {
            ArgumentNullException.ThrowIfNull(logger);
            ArgumentNullException.ThrowIfNull(stringResourceObtainer);

            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
        }

        private IStringResourceObtainer _stringResourceObtainer;
        /// <summary>
        /// Marked required while the constructor has no SetsRequiredMembers, so code using new must
        /// also set both properties in an object initializer.
        /// </summary>
        public required IStringResourceObtainer StringResourceObtainer
        {
            get => _stringResourceObtainer;
            // Raises PropertyChanged only when the reference actually changes.
            set => this.RaiseAndSetIfChanged(ref _stringResourceObtainer, value);
        }

        private ILanviTixLogger _logger;
        public required ILanviTixLogger Logger
        {
            get => _logger;
            set => this.RaiseAndSetIfChanged(ref _logger, value);
        }

        /// <summary>
        /// HandleActivation takes no set, so subclasses register subscriptions here; they live
        /// until Dispose.
        /// </summary>
        protected CompositeDisposable Disposables = [];

        public virtual void HandleActivation()
        {

        }

        public void Dispose()
        {
            Disposables.Dispose();
        }

        public virtual void OnControlUnloaded()
        {

        }
    }



}
