using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using System.Reflection;

namespace LanviTix.WinUI.Common.Helpers;

public static class MapAndPushAlertHelper
{
    /// <summary>
    /// Collects keys from every bool property marked with PhenomPropertiesAttribute that is
    /// currently true; blank or whitespace keys are dropped. Result order follows reflection's
    /// property order.
    /// </summary>
    public static List<string> GetPhenomsList(IAlertUsageContainer alertUsageContainer)
    {
        var phenomsList = new List<string>();

        // get all properites that contain the PhenomProperties Attribute (custom attribute we made so we can easily get a list of phenomkeys)
        var type = alertUsageContainer.GetType().GetTypeInfo();
        foreach (PropertyInfo propInfo in type.GetProperties())
        {
            var phenomPropertiesAttr = propInfo.GetCustomAttributes<PhenomPropertiesAttribute>().FirstOrDefault();
            if (phenomPropertiesAttr != null)
            {
                // Throws if a marked property is not a bool or returns null.
                var propertyValue = (bool)propInfo.GetValue(alertUsageContainer);
                if (propertyValue is true) // Make sure the value of this property is true
                {
                    var phenomKey = phenomPropertiesAttr.FormattedPhenomKey(alertUsageContainer.AlertUsage);
                    if (!string.IsNullOrWhiteSpace(phenomKey))
                    {
                        phenomsList.Add(phenomKey);
                    }
                }
            }
        }

        return phenomsList;
    }
}
