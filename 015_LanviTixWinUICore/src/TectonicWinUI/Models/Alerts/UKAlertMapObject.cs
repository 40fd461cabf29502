/*
 * Represents a UK weather alert on the map, built from a JSON warning object, a detailed
 * UkAlertData record or a push notification payload. The data and push factories fill the shared
 * alert fields, set a header and create a coloured MapObjectRect as the UI element. Every factory
 * logs and returns null when anything inside it throws. Priority, Status and Type raise ReactiveUI
 * change notifications, while the warning colour level is derived lazily from Tag.
 */
using System;
using Microsoft.Extensions.Logging;

using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.UIElements;

using ReactiveUI;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

using Acme.Core;
using TectonicWinUI.Enums.Alerts;
using static Acme.Core.LoggingExtensions;

namespace TectonicWinUI.Models.Alerts;

public class UKAlertMapObject : AlertMapObject
{
    /// <summary>
    /// Cache for the UKAlertColor getter. Once filled it is never reset, so later Tag changes do
    /// not update the colour.
    /// </summary>
    private UKAlertColor? uKAlertColor = null;

    private int priority;

    private AlertStatus? status;

    private string? type;

    [JsonProperty("priority")]
    public int Priority
    {
        get => priority;
        set => this.RaiseAndSetIfChanged(ref priority, value);
    }

    [JsonProperty("status")]
    public AlertStatus? Status
    {
        get => status;
        set => this.RaiseAndSetIfChanged(ref status, value);
    }

    [JsonProperty("type")]
    public string? Type
    {
        get => type;
        set => this.RaiseAndSetIfChanged(ref type, value);
    }


    /// <summary>
    /// True only when a "tag" property exists and its text starts with "uk." ignoring case:
    /// "UK.Amber" passes and "ukx" does not.
    /// </summary>
    public static bool IsUKAlertMapObject(JObject obj)
    {
        if (obj.TryGetValue("tag", out JToken tagToken) && $"{tagToken}".ToLower().StartsWith("uk."))
            return true;

        return false;
    }

    public static UKAlertMapObject? CreateFromUkAlertData(UkAlertData? ukAlertData)
    {
        try
        {
            if (ukAlertData?.Properties == null)
                return null;

            var props = ukAlertData.Properties;

            var headline = props.Headlines?.en ?? "UK Weather Alert";
            var color = !string.IsNullOrWhiteSpace(props.Color) ? props.Color : "808080";

            // A zero Begin or End is treated as unset (null), a blank Id falls back to the
            // record's own Id, and a blank default language falls back to "en". Status text is
            // trimmed and lower-cased; both spellings of cancelled map to Canceled, "ended" counts
            // as Expired, and anything else, null included, becomes None.
            var result = new UKAlertMapObject
            {
                Begin = props.Begin != 0 ? props.Begin : null,
                Color = color,
                DetailsUrl = props.DetailsUrl ?? string.Empty,
                End = props.End != 0 ? props.End : null,
                Id = !string.IsNullOrWhiteSpace(props.Id) ? props.Id : ukAlertData.Id,
                DefaultLanguage = !string.IsNullOrWhiteSpace(props.LangDefault) ? props.LangDefault : "en",
                Tag = props.Tag,
                Headlines = new JsonPropertiesDictionary(),
                Descriptions = new JsonPropertiesDictionary(),
                Priority = props.Priority,
                Status = props.Status?.Trim().ToLowerInvariant() switch
                {
                    "issued" => AlertStatus.Issued,
                    "updated" => AlertStatus.Updated,
                    "canceled" => AlertStatus.Canceled,
                    "cancelled" => AlertStatus.Canceled,
                    "expired" => AlertStatus.Expired,
                    "ended" => AlertStatus.Expired,
                    _ => AlertStatus.None
                },
                Type = props.Type,
            };

            // Headlines always gets an "en" entry, using the fallback text when the record has
            // none. The English description is added only when non-blank.
            result.Headlines.Add("en", headline);

            if (!string.IsNullOrWhiteSpace(props.Descriptions?.en))
            {
                result.Descriptions.Add("en", props.Descriptions.en);
            }

            result.Header = headline;
            // This second assignment keeps the headline set just above, and uses the generic
            // text only when the headline is blank.
            result.Header = !string.IsNullOrWhiteSpace(headline) ? headline : "Weather Alert";

            // The colour is kept without a leading '#', so one is prepended for the hex parser;
            // the default "808080" renders grey.
            result.UiElement = new MapObjectRect(ColorExtensions.GetColorFromHexString("#" + color));

            return result;
        }
        catch (Exception e)
        {
            _logger?.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Round-trips the JObject through its JSON text to deserialize it as this type, then passes
    /// the result to SetNonJsonValues. On failure it logs the exception and the raw JSON at warning
    /// level, breaks into an attached debugger and returns null.
    /// </summary>
    public static UKAlertMapObject? ParseWarning(JObject obj, IStringResourceObtainer stringResourceObtainer)
    {
        var json = obj.ToString();

        try
        {
            var response = JsonConvert.DeserializeObject<UKAlertMapObject>(json);
            SetNonJsonValues(response, stringResourceObtainer);
            return response;
        }
        catch (Exception e)
        {
            _logger.Log(e);
            _logger.Log(json, LogLevel.Warning);

            if (Debugger.IsAttached)
                Debugger.Break();

            return null;
        }
    }

    /// <summary>
    /// Reads the second dot-separated segment of Tag, so "uk.Red.warning" yields Red. A null Tag, a
    /// tag with no dot or an unlisted segment yields None, and the result is cached after the first
    /// read.
    /// </summary>
    public UKAlertColor? UKAlertColor
    {
        get
        {
            if (uKAlertColor == null)
            {
                if (Tag != null)
                {
                    var splitted = Tag.Split('.');

                    if (splitted.Length > 1)
                    {
                        switch (splitted[1].ToLower())
                        {
                            case "yellow":
                                uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.Yellow;
                                break;
                            case "amber":
                                uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.Amber;
                                break;
                            case "red":
                                uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.Red;
                                break;
                            default:
                                uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.None;
                                break;
                        }
                    }
                    else
                    {
                        uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.None;
                    }

                }
                else
                {
                    uKAlertColor = global::TectonicWinUI.Enums.Alerts.UKAlertColor.None;
                }
            }

            return uKAlertColor;
        }
    }

    public bool IsUkAlertInfoDetailDownloaded { get; set; }
    public UkAlertData? UkAlertInfoDetail { get; set; }

    /// <summary>
    /// Builds a minimal alert from a toast with no headlines, descriptions or dates, a grey colour
    /// and the test flag copied. The header falls back to the generic text when the title is blank.
    /// </summary>
    public static UKAlertMapObject? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            var result = new UKAlertMapObject
            {
                DetailsUrl = payload.DetailsUrl ?? string.Empty,
                Id = payload.DetailsId ?? string.Empty,
                Color = "808080",
                IsTest = payload.IsTestToast,
            };

            result.Header = !string.IsNullOrWhiteSpace(payload.Title) ? payload.Title : "UK Weather Alert";

            result.UiElement = new MapObjectRect(ColorExtensions.GetColorFromHexString("#" + result.Color));

            return result;
        }
        catch (Exception e)
        {
            _logger?.LogException(e);
            return null;
        }
    }
}
