/*
 * Parses the process arguments once, in the public constructor, into mode flags, logging settings
 * and optional widget navigation parameters exposed through ICommandLineParser. Switches are found
 * by substring match inside any argument, so their order does not matter, but only the second
 * argument is checked for query-style widget parameters. Safe mode forces logging on at Trace and
 * skips ProcessLogging; otherwise ProcessLogging turns logging on and may disable it, change the
 * level or set a log directory. Any exception during parsing is swallowed, keeping whatever was
 * set before it, and only breaks into an attached debugger.
 */
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI;
using System.ComponentModel;

namespace LanviTix.WinUI.Common.Helpers;

public class CommandLineParser : ReactiveObject, ICommandLineParser, INotifyPropertyChanged
{
    private bool _isBladeNavigation;
    private bool _isVideoPortalNavigation;

    /// <summary>
    /// Sets defaults that the public constructor then overrides; LogLevel stays Warning when no
    /// switch changes it.
    /// </summary>
    private CommandLineParser()
    {
        AndyMode = false;
        DisasterFallback = false;
        SafeMode = false;
        ShouldLog = false;
        LogLevel = LogLevel.Warning;
    }

    public CommandLineParser(string[] args) : this()
    {
        Arguments = args;

        try
        {
            // Matching is ordinal and case-sensitive and finds the switch anywhere inside an
            // argument, not only as a whole argument.
            if (Arguments.FirstOrDefault(val => val.IndexOf("/clearALL", StringComparison.Ordinal) > -1) is not null)
            {
                DisasterFallback = true;
            }

            if (Arguments.FirstOrDefault(val => val.IndexOf("/PilotMode", StringComparison.Ordinal) > -1) is not null)
            {
                AndyMode = true;
            }

            // Only the second element is tried as widget parameters; with a single argument this
            // step is skipped.
            if (Arguments.Length > 1)
            {
                TryUpdateWidgetParams(Arguments[1]);
            }

            if (Arguments.FirstOrDefault(val => val.IndexOf("/safe", StringComparison.Ordinal) > -1) is not null)
            {
                SafeMode = true;
                ShouldLog = true;
                LogLevel = LogLevel.Trace;
            }
            else
            {
                ProcessLogging();
            }
        }
        catch (Exception)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }
    }

    /// <summary>
    /// This running into issues with the different project launch profiles
    /// </summary>
    public void TryUpdateWidgetParams(string? arguments)
    {
        // Properties change only when at least one recognised key parsed, so a failed parse keeps
        // earlier values; of these, only IsBladeNavigation and IsVideoPortalNavigation raise
        // change notifications.
        if (IsWidgetArguments(arguments, out var isBladeNavigation, out var bladeSectionType, out var bladePageType, out var isVideoPortalNavigation))
        {
            HasWidgetParams = true;
            BladeSectionType = bladeSectionType;
            BladePageType = bladePageType;
            IsBladeNavigation = isBladeNavigation;
            IsVideoPortalNavigation = isVideoPortalNavigation;
        }
    }

    /// <summary>
    /// Only the text between the first and second '?' is read, split on '&amp;' and then on '=';
    /// pairs without exactly one '=' and unknown keys are skipped. Example:
    /// x?bladeSectionType=A&amp;isBladeNavigation=yes sets the section to A, ignores the
    /// unparseable bool and returns true. A repeated key overwrites the earlier value.
    /// </summary>
    private bool IsWidgetArguments(string? arguments, out bool isBladeNavigation, out string bladeSectionType, out string bladePageType, out bool isVideoPortalNavigation)
    {
        isBladeNavigation = false;
        bladeSectionType = string.Empty;
        bladePageType = string.Empty;
        isVideoPortalNavigation = false;
        var args = arguments.Split('?');

        if (args.Length > 1)
        {
            args = args[1].Split('&');
            bool isSuccessful = false;
            foreach (var arg in args)
            {
                var pair = arg.Split('=');
                if (pair.Length == 2)
                {
                    var key = pair[0];
                    var value = pair[1];
                    if (key == "isBladeNavigation")
                    {
                        if (bool.TryParse(value, out var isBlade))
                        {
                            isBladeNavigation = isBlade;
                            isSuccessful = true;
                        }
                    }
                    else if (key == "bladeSectionType")
                    {
                        bladeSectionType = value;
                        isSuccessful = true;
                    }
                    else if (key == "bladePageType")
                    {
                        bladePageType = value;
                        isSuccessful = true;
                    }
                    else if (key == "isVideoPortalNavigation")
                    {
                        // The value is not parsed: this key with any value, even false, sets true.
                        isVideoPortalNavigation = true;
                        isSuccessful = true;
                    }
                }
            }

            return isSuccessful;
        }

        return false;
    }

    /// <summary>
    /// Logging defaults to on here; only a negative number after /log turns it off.
    /// </summary>
    private void ProcessLogging()
    {
        // Check for '/log' and handle any value after it
        var logArg = Arguments.FirstOrDefault(val => val.IndexOf("/log", StringComparison.OrdinalIgnoreCase) > -1);

        // Default behavior: logging is turned on
        ShouldLog = true;

        if (logArg != null)
        {
            var trimmedLog = logArg.Trim();
            // Example: /log=Debug leaves Debug, which sets LogLevel.Debug through a
            // case-insensitive name match, while /log=-1 turns logging off.
            var potentialValue = trimmedLog.Substring(5); // Anything after '/log' and one separator character

            // Check if it's a valid number for disabling logging
            if (int.TryParse(potentialValue, out int n) && n < 0)
            {
                ShouldLog = false;
            }

            // Check if it's a valid LogLevel name or number
            if (System.Enum.TryParse<LogLevel>(potentialValue, true, out var logLevel))
            {
                LogLevel = logLevel;
            }
            else if (int.TryParse(potentialValue, out int logValue) && System.Enum.IsDefined(typeof(LogLevel), logValue))
            {
                LogLevel = (LogLevel)logValue;
            }
        }

        // Check for '/pathforlog=' and handle the path
        var pathArg = Arguments.FirstOrDefault(val => val.IndexOf("/pathforlog=", StringComparison.OrdinalIgnoreCase) > -1);
        if (pathArg != null)
        {
            var trimmedPath = pathArg.Trim();
            // Quotes are stripped after the prefix, and the path is kept only when that directory
            // already exists; otherwise PathForLog stays null.
            var potentialPath = trimmedPath.Substring("/pathforlog=".Length);
            potentialPath = potentialPath.Trim('"');

            if (Directory.Exists(potentialPath))
            {
                PathForLog = potentialPath;
            }
        }
    }

    public bool DisasterFallback { get; protected set; }

    public bool SafeMode { get; protected set; }

    public bool ShouldLog { get; protected set; }

    public bool AndyMode { get; protected set; }

    /// <summary>
    /// Explicit implementation maps the interface's flag to AndyMode, so VelnefenMode is only
    /// reachable through ICommandLineParser.
    /// </summary>
    bool ICommandLineParser.VelnefenMode => AndyMode;

    public string? PathForLog { get; protected set; }

    public LogLevel LogLevel { get; protected set; }

    public string[] Arguments { get; protected set; }

    public bool IsBladeNavigation
    {
        get => _isBladeNavigation;
        set
        {
            this.RaiseAndSetIfChanged(ref _isBladeNavigation, value);
        }
    }

    public string BladeSectionType { get; private set; }

    public string BladePageType { get; private set; }

    public bool IsVideoPortalNavigation
    {
        get => _isVideoPortalNavigation;
        set
        {
            this.RaiseAndSetIfChanged(ref _isVideoPortalNavigation, value);
        }
    }

    public bool HasWidgetParams { get; private set; } // We use a separate Prop here since we don't know the state of all widgetParams at any given time due to the hascodes
}
