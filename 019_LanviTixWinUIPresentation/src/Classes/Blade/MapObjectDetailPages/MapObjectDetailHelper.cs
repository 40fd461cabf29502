/*
 * Maps detail model types to the pages that show them, navigates frames to those pages, and
 * formats alert time ranges and source names for display. A static constructor scans this assembly
 * once and asks MapObjectDetailPageTypes for each type's model type. It stores the model→page
 * pairs in a dictionary that every lookup reads. Navigation resolves the page from the model's
 * runtime type, navigates with the model as parameter, then sets the new page's Model property by
 * reflection. The time-range methods take Unix-epoch seconds, where zero means that bound is
 * absent, and compare against the local clock at call time.
 */
using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;

public static class MapObjectDetailHelper
{
    /// <summary>
    /// Localized text source for the labels and remaining-time formats used by
    /// BuildStartEndStringV2.
    /// </summary>
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;

    /// <summary>
    /// Keyed by exact model type and valued by page type; it is filled once in the static
    /// constructor and only read afterwards.
    /// </summary>
    private static readonly Dictionary<Type, Type> mapObjectDetailPagesModelPageDict;

    static MapObjectDetailHelper()
    {
        // ToDictionary throws on a repeated key, so two pages resolving to the same model type
        // make type initialization fail, and then no member of this class can be used.
        mapObjectDetailPagesModelPageDict = GenerateModelPageDict();
    }

    public static Type? GetRelatedPageType(IMapObject mapObject)
    {
        return GetRelatedPageTypeGeneric(mapObject);
    }

    public static Type? GetRelatedPageTypeGeneric(object model)
    {
        ExceptionEmitterHelper.ThrowWhenNull(model);
        return GetRelatedPageTypeGeneric(model.GetType());
    }

    public static Type? GetRelatedPageTypeGeneric(Type modelType)
    {
        // Lookup is by exact runtime type, so a model whose type only derives from a mapped type
        // yields null, as does any type that GenerateModelPageDict filtered out.
        if (mapObjectDetailPagesModelPageDict.TryGetValue(modelType, out var detailsPageType))
        {
            return detailsPageType;
        }

        return null;
    }

    public static bool NavigateToRelatedPage(IFrameContainer frameContainer, IMapObject mapObject)
    {
        return NavigateToRelatedPageGeneric(frameContainer, mapObject);
    }

    /// <summary>
    /// Generic version of <see cref="NavigateToRelatedPage(IFrameContainer, IMapObject)"/>
    /// This can be used for other model types which are included in the <see cref="mapObjectDetailPagesModelPageDict"/>.
    /// </summary>
    public static bool NavigateToRelatedPageGeneric(IFrameContainer frameContainer, object model, bool warnIfMissing = true)
    {
        var type = GetRelatedPageTypeGeneric(model);
        if (type != null)
        {
            // Navigate receives the model as parameter; afterwards Content is the new page, and
            // its Model setter is invoked with the same model. The shown page must declare a
            // public Model property, because the null-forgiving GetProperty result is dereferenced
            // directly, while a property without a public setter is simply skipped.
            frameContainer.Navigate(type, model);
            //Assume the Page has a Model Property and has it defined?
            //This feels a bit hacky, somehow...
            var frameContainerPropInfo = frameContainer.Content.GetType().GetProperty("Model")!;
            var setMethod = frameContainerPropInfo.GetSetMethod();
            setMethod?.Invoke(frameContainer.Content, [model]);
            return true;
        }
        else if (warnIfMissing && Debugger.IsAttached)
        {
            var blockMessage = $"Could not navigate to {model.GetType()} related Page in NavigateToRelatedPageGeneric";
            Debugger.Break();
        }

        // False means no page is mapped for the model's type; with warnIfMissing set and a
        // debugger attached, execution breaks before returning.
        return false;
    }

    public static bool NavigateToRelatedPageGeneric<TPage, TViewModel, TModel>(IFrameContainer frameContainer, TModel model)
        where TPage : MapObjectDetailPage
        where TViewModel : class, IMapObjectDetailPageVM<TModel>
    {
        // The page type comes from TPage rather than from the dictionary, so this works for models
        // the dictionary excludes; the Model property is then set the same way as in the
        // non-generic overload.
        var pageType = typeof(TPage);
        frameContainer.Navigate(pageType, model!);
        //Assume the Page has a Model Property and has it defined?
        //This feels a bit hacky, somehow...
        var frameContainerPropInfo = frameContainer.Content.GetType().GetProperty("Model")!;
        var setMethod = frameContainerPropInfo.GetSetMethod();
        setMethod?.Invoke(frameContainer.Content, [model]);
        return true;
    }

    public static bool NavigateToRelatedPage(Frame frame, IMapObject mapObject)
    {
        var type = GetRelatedPageType(mapObject);
        if (type != null)
        {
            // Unlike the IFrameContainer overload, the Model property is looked up on the mapped
            // page type but invoked on frame.Content, which assumes the navigation left an
            // instance of that type as content.
            frame.Navigate(type, mapObject);

            //Assume the Page has a Model Property and has it defined?
            //This feels a bit hacky, somehow...
            var modelContainer = type.GetProperty("Model")!;
            var setMethod = modelContainer.GetSetMethod();
            setMethod?.Invoke(frame.Content, [mapObject]);

            return true;
        }

        return false;
    }

    private static Dictionary<Type, Type> GenerateModelPageDict()
    {
        //Assume it's all in presentation (where this class is)
        var assembly = Assembly.GetExecutingAssembly();
        // Each type is paired with its model type, and types without one are dropped. Models equal
        // to ToastPayloadBase, or assignable to UrlBackedDetailRequest, are dropped as well, so
        // those never resolve through GetRelatedPageTypeGeneric.
        var collection =
            from t in assembly.GetTypes()
            select (result: IsMapObjectDetailPage(t, out var modelType), t, modelType)
            into e
            where e.result
            select (e.t, e.modelType)
            into e
            where e.modelType != typeof(ToastPayloadBase)
            where !typeof(UrlBackedDetailRequest).IsAssignableFrom(e.modelType)
            select e;

        return collection.ToDictionary(x => x.modelType!, x => x.t);
    }

    public static bool IsMapObjectDetailPage(Type? type, out Type? modelType)
    {
        // Results, null included, come from a per-type cache, so checking the same type again
        // repeats no reflection.
        modelType = MapObjectDetailPageTypes.ModelTypeOf(type);
        return modelType != null;
    }

    public static string BuildStartEndString(int start, int end)
    {
        // dt holds the start and dt2 the end; each stays null when its argument is 0.
        DateTime? dt = null;
        DateTime? dt2 = null;
        // Daylight saving is judged for the current moment, so one abbreviation labels both start
        // and end even when they fall on different sides of a change.
        var isDST = TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now);
        var timeZoneNames =
            TimeZoneNames.TZNames.GetAbbreviationsForTimeZone(NodaTime.DateTimeZoneProviders.Tzdb.GetSystemDefault().Id,
                "en-US");
        string tzAbbreviation = timeZoneNames.Standard;
        if (isDST)
        {
            tzAbbreviation = timeZoneNames.Daylight;
        }

        if (start != 0)
        {
            // Seconds count from the Unix epoch in UTC and are then converted to local time; for
            // example, start 3600 becomes 01:00 UTC on 1 January 1970 before conversion.
            DateTime utcX = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime expT = utcX.AddSeconds(start);
            dt = expT.ToLocalTime();
        }

        if (end != 0)
        {
            DateTime utcX = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime expT = utcX.AddSeconds(end);
            dt2 = expT.ToLocalTime();
        }

        // Four cases: both bounds, end only, start only, or neither; zero for both returns
        // "Ongoing".
        if (dt.HasValue && dt2.HasValue)
        {
            if (dt2 < DateTime.Now.ToLocalTime())
            {
                return "Expired";
            }

            var remaining = (dt2 - DateTime.Now.ToLocalTime());
            var timeSpan = remaining.Value;

            string str;
            // With a day or more left, only the range is shown. Under a day, a second line shows
            // what remains: 1 h 30 min gives "1 hr 30 min remaining", 2 h 1 min fails Minutes > 1
            // and gives "2 hr remaining", and 45 min gives "45 min remaining".
            if (timeSpan.Days >= 1)
            {
                str = String.Format("Valid From {0} To {1} {2}", dt.Value.ToString("M/dd h:mm tt"),
                    dt2.Value.ToString("M/dd h:mm tt"), tzAbbreviation);
            }
            else
            {
                if (timeSpan.Hours >= 1 && timeSpan.Minutes > 1)
                {
                    str = $"Valid From {dt.Value:M/dd h:mm tt} To {dt2.Value:M/dd h:mm tt} {tzAbbreviation}\n{timeSpan.Hours} hr {timeSpan.Minutes} min remaining";
                }
                else if (timeSpan.Hours >= 1)
                {
                    str = $"Valid from {dt.Value:M/dd h:mm tt} to {dt2.Value:M/dd h:mm tt} {tzAbbreviation}\n{timeSpan.Hours} hr remaining";
                }
                else
                {
                    str = $"Valid from {dt.Value:M/dd h:mm tt} to {dt2.Value:M/dd h:mm tt} {tzAbbreviation}\n{timeSpan.Minutes} min remaining";
                }
            }

            return str;
        }
        else if (dt2.HasValue)
        {
            TimeSpan? remaining = dt2 - DateTime.Now.ToLocalTime();
            TimeSpan timeSpan = remaining.Value;

            string str;
            // Reached only when there is no start; a past end is reported as expired.
            if (dt2 < DateTime.Now.ToLocalTime())
            {
                return "Expired";
            }

            // TotalHours is truncated, so 26.5 hours left gives "26 hr 30 min remaining" and 0.75
            // hours gives "45 min remaining".
            if ((int)timeSpan.TotalHours <= 0)
            {
                str = $"Ongoing until {dt2.Value.ToString("M/dd h:mm tt")} {tzAbbreviation}\n{timeSpan.Minutes} min remaining";
            }
            else
            {
                str = $"Ongoing until {dt2.Value.ToString("M/dd h:mm tt")} {tzAbbreviation}\n{(int)timeSpan.TotalHours} hr {timeSpan.Minutes} min remaining";
            }

            return str;
        }
        else if (dt.HasValue)
        {
            // With only a start there is no expiry check, so a past start is still shown as
            // "Starting".
            return $"Starting {dt.Value.ToString("M/dd h:mm tt")} {tzAbbreviation} until further notice";
        }
        else
        {
            return "Ongoing";
        }
    }

    /// <summary>
    /// Returns (from line, to line, status), localized through CurrentCulture; an empty string
    /// means that part has nothing to show.
    /// </summary>
    public static (string, string, string) BuildStartEndStringV2(int start, int end)
    {
        var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
        var dateTimeFormat = cultureInfo.DateTimeFormat;

        var datePattern = dateTimeFormat.MonthDayPattern;
        // Shortens full month names and trims separators from the ends of the culture's month-day
        // pattern; for example, "MMMM d" becomes "MMM d".
        datePattern = datePattern.Replace("MMMM", "MMM").Trim('/', '-', ' ');

        var validFrom = Stringsupport.WeatherAlertValidFrom;
        var validTo = Stringsupport.WeatherAlertValidTo;
        var at = Stringsupport.WeatherAlertAt;

        var returnTuple = (string.Empty, string.Empty, string.Empty);

        DateTime? dt = null;
        DateTime? dt2 = null;

        var timeZoneNames =
            TimeZoneNames.TZNames.GetAbbreviationsForTimeZone(NodaTime.DateTimeZoneProviders.Tzdb.GetSystemDefault().Id,
                cultureInfo.Name);
        // With both bounds zero, the two date lines stay empty and only the status is set.
        if (start == 0 && end == 0)
        {
            returnTuple.Item1 = string.Empty;
            returnTuple.Item2 = string.Empty;
            returnTuple.Item3 = Stringsupport.WeatherAlertOngoingUntilFurtherNotice;
        }
        else
        {
            if (start != 0)
            {
                DateTime utcX = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime expT = utcX.AddSeconds(start);
                dt = expT.ToLocalTime();
            }

            if (end != 0)
            {
                DateTime utcX = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime expT = utcX.AddSeconds(end);
                dt2 = expT.ToLocalTime();
            }

            // When end is 0, dt2 is null and the lifted comparison is false, so only a past end
            // returns the expired status, with empty date lines.
            if (dt2 < DateTime.Now.ToLocalTime())
            {
                returnTuple.Item3 = Stringsupport.WeatherAlertExpired;
                return returnTuple;
            }
            else
            {
                returnTuple.Item1 = validFrom ?? "";
                returnTuple.Item2 = validTo ?? "";

                if (start != 0)
                {
                    // The abbreviation follows each date's own daylight-saving state, falling back
                    // to the generic name and then to empty when no name is available.
                    var dateTimeLabel = TimeZoneInfo.Local.IsDaylightSavingTime(dt.Value) ? timeZoneNames.Daylight : timeZoneNames.Standard;
                    if (dateTimeLabel == null)
                    {
                        dateTimeLabel = timeZoneNames.Generic ?? "";
                    }

                    returnTuple.Item1 += $"{dt.Value.ToString(datePattern, cultureInfo)} {at} {dt.Value.ToString("t", cultureInfo)} {dateTimeLabel}";
                }
                else
                {
                    // A missing bound shows as "---" after its label.
                    returnTuple.Item1 += "---";
                }

                if (end != 0)
                {
                    var dateTimeLabel = TimeZoneInfo.Local.IsDaylightSavingTime(dt2.Value) ? timeZoneNames.Daylight : timeZoneNames.Standard;
                    if (dateTimeLabel == null)
                    {
                        dateTimeLabel = timeZoneNames.Generic ?? "";
                    }

                    returnTuple.Item2 += $"{dt2.Value.ToString(datePattern, cultureInfo)} {at} {dt2.Value.ToString("t", cultureInfo)} {dateTimeLabel}";
                }
                else
                {
                    returnTuple.Item2 += "---";
                }

                // A future start leaves the status empty; when start is 0, dt is null, this
                // comparison is false, and the later branches decide.
                if (dt > DateTime.Now.ToLocalTime())
                {
                    returnTuple.Item3 = string.Empty;
                }
                else if (end == 0)
                {
                    returnTuple.Item3 = Stringsupport.WeatherAlertOngoingUntilFurtherNotice; //ongoing
                }
                else
                {
                    TimeSpan? remaining = dt2 - DateTime.Now.ToLocalTime();
                    TimeSpan timeSpan = remaining.Value;

                    // Hours and minutes are zero-padded: 2.25 hours left passes "02" and "15" to
                    // the hour-and-minute format, while 0.5 hours passes only "30" to the minute
                    // format.
                    returnTuple.Item3 = (int)timeSpan.TotalHours > 0 ?
                        Stringsupport.WeatherAlertHrMinRemainingFormat(((int)timeSpan.TotalHours).ToString("00", cultureInfo), timeSpan.Minutes.ToString("00", cultureInfo)) :
                        Stringsupport.WeatherAlertMinRemainingFormat(timeSpan.Minutes.ToString("00", cultureInfo));
                }
            }
        }

        return returnTuple;
    }

    public static string SourceString(string source)
    {
        // Only the lowercased text before the first dot picks the name, so "CAN.ON" matches "can";
        // any other prefix, including an empty one, falls to the default.
        var mainSource = source.ToLower().Split('.')[0];
        switch (mainSource)
        {
            case "aus":
                return "Australian Bureau of Meteorology (ABOM)";
            case "de":
                return "Deutscher Wetterdienst (DWD) (Germany)";
            case "can":
                return "Environment and Climate Change Canada (ECCC)";
            case "mex":
                return "Servicio Meteorológico Nacional (SMN) (Mexico)";
            case "usgs":
                return "United States Geological Survey (USGS)";
            case "uk":
                return "Met Office (United Kingdom)";
            default:
                return "National Weather Service (NWS) (USA)";
        }
    }
}

public static class MapObjectDetailPageTypes
{
    /// <summary>
    /// Page type → model type cache that keeps null results too, held in a ConcurrentDictionary so
    /// callers on several threads share it.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Type?> modelTypes = new();

    public static Type? ModelTypeOf(Type? pageType)
    {
        return modelTypes.GetOrAdd(pageType!, FindModelType);
    }

    private static Type? FindModelType(Type pageType)
    {
        // Abstract types and types not assignable to MapObjectDetailPage have no model type.
        if (pageType.IsAbstract || !typeof(MapObjectDetailPage).IsAssignableFrom(pageType))
        {
            return null;
        }

        // The model type is the T of the first IMapObjectDetailPageVM<T> implemented by the page's
        // view-model type; if there is none, the result is null.
        var viewModelType = BladePage.ViewModelTypeOf(pageType);

        return viewModelType.GetInterfaces()
            .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() ==
                typeof(IMapObjectDetailPageVM<>))
            .Select(i => i.GetGenericArguments()[0])
            .FirstOrDefault();
    }
}
