/*
 * Turns app activation input into one app-side type, built either from Windows App SDK activation
 * arguments through the implicit conversion or from an ActivationArgsInfo. Payload holds the
 * notification's argument string when one can be found and stays null otherwise, so callers can
 * read it without checking the activation kind or the data type themselves.
 */
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Core.Classes.ToastPush;


namespace LanviTix.WinUI.Presentation.Interfaces.ToastPush;

public class AppActivationArguments
{
    public object? Data { get; }

    /// <summary>
    /// Only the ActivationArgsInfo constructor and the conversion below fill this; the
    /// kind-and-data constructor leaves it null.
    /// </summary>
    public string? Payload { get; protected set; } = null;
    public ExtendedActivationKind Kind { get; }

    public AppActivationArguments(ExtendedActivationKind kind, object? data)
    {
        Data = data;
        Kind = kind;
    }

    public AppActivationArguments(ActivationArgsInfo info)
    {
        Kind = info.Kind;
        Data = null;
        this.Payload = info.ToastArgument;
    }

    /// <summary>
    /// Lets SDK activation arguments be passed wherever this type is expected; Kind and Data are
    /// copied, and only the two notification kinds fill Payload.
    /// </summary>
    public static implicit operator AppActivationArguments(Microsoft.Windows.AppLifecycle.AppActivationArguments args)
    {
        AppActivationArguments result = new(kind: args.Kind, data: args.Data);

        // Extract the actual arguments from the notification
        // Ref: https://learn.microsoft.com/windows/apps/design/shell/tiles-and-notifications/send-local-toast?tabs=desktop-specify-launch-uri%2Cdesktop-handle-activation%2Cdesktop-get-arguments%2Cwindows11-specify-launch-uri%2Cwindows11-handle-activation%2Cwindows11-handle-input-via-user-text-box%2Cwindows11-handle-input-via-system-selection-box%2Cwindows11-handle-input-via-quick-reply-box%2Cdesktop-get-arguments-via-protocol%2Cdesktop-get-arguments-via-protocol-unpackaged-builds%2Cdesktop-quick-reply-via-protocol-unpackaged-builds%2Cdesktop-snoozed-unsnoozed-notifications%2Cdesktop-scheduled-notifications-save-and-re-show%2Cdesktop-dismissed-event-fires-when%2Cdesktop-select-snoozed-notification-timespan%2Cinput-expandable-text-and-images%2Cwindows11-selection-or-text-entry-with-image
        switch (args.Kind)
        {
            case ExtendedActivationKind.ToastNotification :

                // A matching kind with data of another type leaves Payload null rather than
                // throwing.
                if (args.Data is not Windows.ApplicationModel.Activation.ToastNotificationActivatedEventArgs toastArgs)
                {
                    break;
                }

                result.Payload = toastArgs.Argument;

                break;

            case ExtendedActivationKind.AppNotification :

                if (args.Data is not Microsoft.Windows.AppNotifications.AppNotificationActivatedEventArgs appNotificationArgs)
                {
                    break;
                }

                result.Payload = appNotificationArgs.Argument;

                break;
        }

        return result;
    }
}
