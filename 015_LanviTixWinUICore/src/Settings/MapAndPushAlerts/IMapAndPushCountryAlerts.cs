using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Settings.MapAndPushAlerts
{
    /// <summary>
    /// This Interface is used to manage various aspects of map and push alert coverage per country.
    /// </summary>
    public interface IMapAndPushCountryAlerts : Interfaces.IAlertUsageContainer, Interfaces.Settings.MapAndPushAlerts.IMapAndPushPhenomContainer
    {
        /// <summary>
        /// Gets the default alert list for settings.map alerts.
        /// </summary>
        /// <returns>System.Collections.Generic.List&lt;System.String&gt;.</returns>
        List<string> GetDefaultsForMapAlertsList();

        /// <summary>
        /// Tries the shut off alert.
        /// </summary>
        /// <param name="phenomKey">The phenom key.</param>
        /// <returns><c>true</c> if the alert was shut off, <c>false</c> otherwise.</returns>
        bool TryShutOffAlert(string phenomKey);

        /// <summary>
        /// Tries the turn on alert.
        /// </summary>
        /// <param name="phenomKey">The phenom key.</param>
        /// <returns><c>true</c> if the alert was turned on, <c>false</c> otherwise.</returns>
        bool TryTurnOnAlertType(string phenomKey);
    }
}
