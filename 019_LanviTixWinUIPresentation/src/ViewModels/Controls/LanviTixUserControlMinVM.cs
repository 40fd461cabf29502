/*
 * Minimal user-control view model holding a logger and a string resource source as observable
 * properties. The constructor rejects null for both. HandleActivation and OnControlUnloaded are
 * empty hooks for subclasses to override.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public partial class LanviTixUserControlMinVM : ObservableRecipient, ILanviTixUserControlMinVM
    {
        /// <summary>
        /// The source generator supplies the backing field and the change notifications for this
        /// partial property.
        /// </summary>
        [ObservableProperty]
        public partial IStringResourceObtainer StringResourceObtainer { get; set; }

        [ObservableProperty]
        public partial ILanviTixLogger Logger { get; set; }

        public LanviTixUserControlMinVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        {
            // Rejecting null here means both properties start non-null, though their public
            // setters can still replace them.
            ArgumentNullException.ThrowIfNull(logger);
            ArgumentNullException.ThrowIfNull(stringResourceObtainer);

            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
        }

        public virtual void HandleActivation()
        {

        }

        public virtual void OnControlUnloaded()
        {

        }
    }
}
