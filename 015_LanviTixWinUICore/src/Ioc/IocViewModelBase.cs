using System;
using System.Reactive.Disposables;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Ioc {
    /// <summary>
    /// Represents a base class designed for implementing view models in an IOC friendly manner.
    /// </summary>
    /// <remarks>
    /// This class provides the common functionality for view models to initialize once,
    /// handle the activation lifecycle and clean up resources.
    /// It utilizes ReactiveUI's activation mechanism.
    /// </remarks>
    public abstract class IocViewModelBase : ReactiveObject, IActivatableViewModel, IDisposable {
        protected bool _isInitialized;
        protected CompositeDisposable _disposables = [];

        /// <summary>
        /// Retrieves the activator instance for the view model.
        /// </summary>
        /// <value>
        /// The activator instance.
        /// </value>
        /// <remarks>
        /// The activator is responsible for managing the activation and deactivation of the view model. It notifies the view model of significant lifecycle events and ensures the correct release of associated resources.
        /// </remarks>
        /// <seealso cref="ViewModelActivator"/>
        /// <seealso cref="IActivatableViewModel"/>
        public ViewModelActivator Activator { get; } = new();

        protected IocViewModelBase() {
            // The activation block runs on every activation, but the guard lets the one-time setup
            // run only on the first one.
            // The served ReactiveUI hands out a disposal callback rather than a CompositeDisposable,
            // so the per-activation set is made here and given to it to dispose on deactivation.
            this.WhenActivated((Action<IDisposable> disposeOnDeactivation) => {
                var disposables = new CompositeDisposable();
                disposeOnDeactivation(disposables);
                if (!_isInitialized)
                {
                    // One-time subscriptions go into _disposables, which lives until Dispose, and
                    // not into the per-activation set.
                    HandleInitialization(_disposables);

                    // OnDisposing is registered after HandleInitialization, so it runs when
                    // _disposables is disposed, after the subscriptions added before it.
                    _disposables.Add(Disposable.Create(() =>
                    {
                        this.OnDisposing();
                    }));
                    _isInitialized = true;
                }
                // Each activation's set is also added to _disposables, so Dispose releases it even
                // if the view never deactivates.
                _disposables.Add(disposables);
                HandleActivation(disposables);
            });
        }

        /// <summary>
        /// When overridden will invoke when the associated view is activated.
        /// Generally you should prefer <see cref="HandleInitialization"/> as this method is invoked more than once throughout its lifetime.
        /// Use this method to do any tasks that require special handling during the lifecycle of Page.
        /// Created disposables will be added to the disposables passed in.
        /// </summary>
        /// <param name="disposables"> to add relevant disposables to.</param>
        protected virtual void HandleActivation(CompositeDisposable disposables) {
        }

        /// <summary>
        /// When overridden will invoke when the associated view is activated once during its lifetime when it is usually loaded.
        /// Use this method to do any tasks that require initialization. Created disposables will be added to the disposables passed in.
        /// </summary>
        protected virtual void HandleInitialization(CompositeDisposable disposables) {
        }
        /// <summary>
        /// Called only once the view has been activated at least once, because the hook is
        /// registered during the first activation.
        /// </summary>
        protected virtual void OnDisposing() { }

        /// <summary>
        /// Disposing the CompositeDisposable also disposes any item added to it later, so an
        /// activation after Dispose releases its subscriptions straight away.
        /// </summary>
        public virtual void Dispose() => _disposables.Dispose();
    }
}
