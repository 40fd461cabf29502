/*
 * Turns an event's UTC timestamp into a short label for display: "now" under a minute, minutes or
 * hours ago from localized format strings, otherwise a short local date.
 */
using LanviTix.Languages;

namespace LanviTix.WinUI.Presentation.Utility;

public static class RelativeTimeHelper
{
    private static Localized.PresentationResources.PushnotificationsResources Pushnotifications => Localized.Presentation.Pushnotifications;
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;
    public static string FormatRelativeToNow(DateTime occurredUtc)
    {
        var age = DateTime.UtcNow - occurredUtc;
        // Future timestamps, such as from clock skew, are clamped to zero, so they read as "now".
        if (age < TimeSpan.Zero)
        {
            age = TimeSpan.Zero;
        }

        if (age < TimeSpan.FromMinutes(1))
        {
            return Pushnotifications.Popup.HailNotificationTimeNow;
        }

        if (age < TimeSpan.FromHours(1))
        {
            // Minutes is the minute component only, which is safe because age is under an hour: 90
            // seconds gives "1".
            return Stringsupport.WeatherAlertMinutesAgoFormat(
                age.Minutes.ToString(System.Globalization.CultureInfo.CurrentCulture));
        }

        if (age < TimeSpan.FromDays(1))
        {
            return Stringsupport.WeatherAlertHoursAgoFormat(
                age.Hours.ToString(System.Globalization.CultureInfo.CurrentCulture));
        }

        // At a day or older, the short date ("d") is shown in local time and current culture.
        return occurredUtc.ToLocalTime()
            .ToString("d", System.Globalization.CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Uses the offset's UTC instant, so any offset yields the same label.
    /// </summary>
    public static string FormatRelativeToNow(DateTimeOffset occurredUtc) =>
        FormatRelativeToNow(occurredUtc.UtcDateTime);
}
