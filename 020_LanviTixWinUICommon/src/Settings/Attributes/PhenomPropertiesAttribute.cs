/*
 * Attribute describing one alert type by key: whether it is a map alert and a push alert, its
 * default notify, display and do-not-disturb bypass states, and its sort order. Both formatting
 * methods return an empty string when the alert is not enabled for the requested AlertUsageType,
 * and otherwise return a usage-specific form of the key.
 */
using LanviTix.WinUI.Core;

namespace LanviTix.WinUI.Common.Settings.Attributes;

public class PhenomPropertiesAttribute : Attribute
{
    private PhenomPropertiesAttribute() : this(string.Empty) { }

    /// <summary>
    /// The key is trimmed before it is stored, so " can.asw " becomes "can.asw"; the longer
    /// constructor runs this step first.
    /// </summary>
    public PhenomPropertiesAttribute(string phenomKey) { phenomKey = phenomKey.Trim(); PhenomKey = phenomKey; }

    public PhenomPropertiesAttribute(string phenomKey, bool isMapAlert = true, bool isPushAlert = true, bool isNotifyDefaultOn = true, bool isDisplayDefaultOn = true, bool isBypassDndDefaultOn = false, int sortOrder = -1) : this(phenomKey)
    {
        IsMapAlert = isMapAlert;
        IsPushAlert = isPushAlert;
        IsNotifyDefaultOn = isNotifyDefaultOn;
        IsDisplayDefaultOn = isDisplayDefaultOn;
        IsBypassDndDefaultOn = isBypassDndDefaultOn;
        SortOrder = sortOrder;
    }

    public string PhenomKey
    {
        get;
        private set;
    }

    public bool IsMapAlert
    {
        get;
        private set;
    } = true;

    public bool IsPushAlert
    {
        get;
        private set;
    } = true;

    public bool IsNotifyDefaultOn
    {
        get;
        private set;
    } = true;

    public bool IsDisplayDefaultOn
    {
        get;
        private set;
    } = true;

    public bool IsBypassDndDefaultOn
    {
        get;
        private set;
    }

    public int SortOrder
    {
        get;
        private set;
    } = -1;

    /// <summary>
    /// Returns the key lowercased, so "CAN.ASW" gives "can.asw"; usages other than MapPolygons and
    /// PushNotifications skip both checks.
    /// </summary>
    public string FormattedPhenomKey(AlertUsageType keyUsage)
    {
        if ((keyUsage == AlertUsageType.MapPolygons) && !IsMapAlert)
        {
            return ("");
        }
        else if ((keyUsage == AlertUsageType.PushNotifications) && !IsPushAlert)
        {
            return ("");
        }
        return (PhenomKey.ToLower());
    }

    public string SearchFormattedPhenomKey(AlertUsageType keyUsage)
    {
        if ((keyUsage == AlertUsageType.MapPolygons) && !IsMapAlert)
        {
            return ("");
        }
        else if ((keyUsage == AlertUsageType.PushNotifications) && !IsPushAlert)
        {
            return ("");
        }
        // Only MapPolygons rewrites the key: every "nws." and "oz." is removed ignoring case and
        // the result is lowercased, so "NWS.TOR.W" gives "tor.w"; other usages get the key
        // unchanged, not lowercased.
        switch (keyUsage)
        {
            case AlertUsageType.MapPolygons:
                return (
                    PhenomKey
                        .Replace("nws.", "", StringComparison.OrdinalIgnoreCase)
                        .Replace("oz.", "", StringComparison.OrdinalIgnoreCase)
                        .ToLower()
                );
            default:
                return (PhenomKey);
        }
    }
}
