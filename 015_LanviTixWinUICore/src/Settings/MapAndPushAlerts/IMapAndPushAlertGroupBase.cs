/*
 * Alert group settings contract that combines the usage and phenom containers with before and
 * after change notification. It adds aggregate enabled state, selection text, keyed setting
 * storage with a fallback value, and per-phenom attempts to turn alerts on or off.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts;
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Settings.MapAndPushAlerts
{
    /// <summary>
    /// Interface to work with the container of <see cref="MapAndPushAlertGroupScotland"/>, <see cref="MapAndPushUsAlerts"/>,
    /// <see cref="MapAndPushAlertGroupCanada3"/>.
    /// </summary>
    /// <seealso cref="MapPushGroupBase" />
    public interface IMapAndPushAlertGroupBase : IAlertUsageContainer, IMapAndPushPhenomContainer, INotifyPropertyChanged, INotifyPropertyChanging
    {
        bool AreAllTheSame { get; }
        bool AreAnyEnabled { get; set; }

        string SelectionText { get; }

        string GetDefaultOnAlerts();

        object GetSettingWithDefault(string key, object fallback);

        void SetSetting(string key, object value);

        /// <summary>
        /// These Try methods match IMapAndPushCountryAlerts, whose docs say true means the alert
        /// was shut off or turned on.
        /// </summary>
        bool TryShutOffAlert(string phenomType);

        bool TryTurnOnAlertType(string phenomType);

        void UpdateMapPushAlertList();
    }
}
