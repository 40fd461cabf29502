/*
 * Read-only view of the parsed start-up arguments: mode flags, log path and level, the raw
 * argument array, and blade and widget targets. TryUpdateWidgetParams accepts a further argument
 * string for the widget values.
 */
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ICommandLineParser : INotifyPropertyChanged {
    bool DisasterFallback { get; }
    bool SafeMode { get; }
    bool ShouldLog { get; }
    bool VelnefenMode { get; }
    string PathForLog { get; }
    /// <summary>
    /// Fully qualified so that it names the Microsoft.Extensions.Logging level type.
    /// </summary>
    Microsoft.Extensions.Logging.LogLevel LogLevel { get; }
    string[] Arguments { get; }

    bool IsBladeNavigation { get; set; }

    string BladeSectionType { get; }

    string BladePageType { get; }

    bool HasWidgetParams { get; }

    bool IsVideoPortalNavigation { get; set; }

    void TryUpdateWidgetParams(string arguments);
}
