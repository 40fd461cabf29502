namespace LanviTix.WinUI.Core.Interfaces.PageNavigation
{
    /// <summary>
    /// An interface to a direct IRDC that can show/hide the "back" button. This direct
    /// handling of it was chosen over a system for clearing/hiding indivicual buttons
    /// because this is a direction/priority based model.
    /// </summary>
    public interface IBackButtonShower
    {
        /// <summary>
        /// Ensures that the viiibility of the "back" button is up.
        /// </summary>
        void ShowBackButton();

        /// <summary>
        /// Ensures that the viiibility of the "back" button is down.
        /// </summary>
        void HideBackButton();
    }
}
