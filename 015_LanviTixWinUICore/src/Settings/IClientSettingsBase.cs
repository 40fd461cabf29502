/*
 * Core client settings that notify both before and after each change. They cover the forecast
 * location and display flags, a five-day detail choice, the current language, tectonic settings
 * and the user agent.
 */
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Settings
{
    public interface IClientSettingsBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
        int FiveDayDetailChoice { get; set; }

        Acme.Core.IPoint ForecastLocation { get; set; }

        bool IsDisplayingForecast { get; set; }

        bool IsForecastLocked { get; set; }

        /// <summary>
        /// Gets or sets the current language.
        /// </summary>
        /// <value>The current language.</value>
        string CurrentLanguage { get; set; }

        Interfaces.ITectonicSettings TectonicSettings { get; set; }

        string UserAgent { get; set; }
    }
}
