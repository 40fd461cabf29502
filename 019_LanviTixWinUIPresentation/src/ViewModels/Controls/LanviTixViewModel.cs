using LanviTix.WinUI.Core.Interfaces.UserControl;
using ReactiveUI;
using System.Reactive.Disposables;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    /// <summary>
    /// This is the most basic ViewModel that exists in the user control system.
    /// </summary>
    public class LanviTixViewModel : ReactiveObject, ILanviTixViewModel
    {
        /// <summary>
        /// Contains the disposables for the object.
        /// </summary>
        /// <value>Contains the disposables for the object.</value>
        protected CompositeDisposable Disposables { get; } = new CompositeDisposable();

        /// <summary>
        /// This handles the activation code for the ViewModel.
        /// </summary>
        /// <param name="disposables">Contains an instance to the <see cref="CompositeDisposable"/> to hold the disposables.</param>
        /// <remarks>
        /// The <paramref name="disposables"/> is meant to contain disposables. When the object is deactivated, it then
        /// has to also dispose all objects that have been created when activated. Therefore, what happens is the
        /// <see cref="UserControlViewModelBase{TModel}"/> contains a list of disposables. This instance will be the list
        /// that holds it, and everything added to the <paramref name="disposables"/> will be disposed when the object 
        /// itself is disposed, or when the object is deactivated.
        /// </remarks>
        public virtual void HandleActivation(CompositeDisposable disposables) { }

        /// <summary>
        /// This method handles the clean up when the <see cref="UserControl"/> is unloaded.
        /// </summary>
        public virtual void OnControlUnloaded() { }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing with true releases everything gathered in Disposables; suppressing
            // finalization afterwards keeps the runtime from calling a finalizer for work already
            // done here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path touches Disposables, since managed objects may
            // already be collected when reached from a finalizer.
            if (disposing)
            {
                // Calling Dispose twice reaches this line twice; CompositeDisposable tolerates a
                // second Dispose, and anything added after it is disposed at once.
                Disposables.Dispose();
            }
        }
    }
}
