/*
 * Turns app activation arguments into a plain object holding the activation kind and, for toast,
 * app-notification or protocol activations, the argument text or URI.
 */
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using System;
using Windows.ApplicationModel.Activation;

namespace LanviTix.WinUI.Core.Classes.ToastPush;

/// <summary>
///     Value copy of an <see cref="AppActivationArguments"/>: the activation kind,
///     plus the toast argument or protocol URI where present.
/// </summary>
public sealed class ActivationArgsInfo
{
    public ExtendedActivationKind Kind { get; private init; } = ExtendedActivationKind.Launch;
    public string? ToastArgument { get; private init; }
    public Uri? ProtocolUri { get; private init; }

    public static ActivationArgsInfo Capture(AppActivationArguments? args)
    {
        try
        {
            // A missing argument set yields the default instance, whose kind is Launch, with no
            // argument or URI.
            if (args is null) return new ActivationArgsInfo();
            var k = args.Kind;
            // Data is cast with as, so an unexpected payload type keeps the kind but leaves the
            // argument or URI null.
            return k switch
            {
                ExtendedActivationKind.ToastNotification =>
                    new ActivationArgsInfo { Kind = k, ToastArgument =
                        (args.Data as ToastNotificationActivatedEventArgs)?.Argument },
                ExtendedActivationKind.AppNotification =>
                    new ActivationArgsInfo { Kind = k, ToastArgument =
                        (args.Data as AppNotificationActivatedEventArgs)?.Argument },
                ExtendedActivationKind.Protocol =>
                    new ActivationArgsInfo { Kind = k, ProtocolUri =
                        (args.Data as ProtocolActivatedEventArgs)?.Uri },
                _ => new ActivationArgsInfo { Kind = k }
            };
        }
        catch
        {
            // Any exception while reading the arguments also falls back to a plain Launch result.
            return new ActivationArgsInfo();
        }
    }
}
