/*
 * Turns an integer wind speed into a UI element. It picks a DataTemplate from the application
 * resources by speed band and instantiates it. The bands are 156 and up for Cat5, 131–155 for
 * Cat4, 111–130 for Cat3, 96–110 for Cat2, 74–95 for Cat1, and 39–73 for tropical storm. Anything
 * below 39, including negatives, uses the tropical depression template.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class WindspeedToUIElementValueConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // A null value, or a parameter that is not a ResourceDictionary, returns null before any
        // template lookup.
        if (value == null || parameter is not ResourceDictionary)
        {
            return null;
        }

        var resources = (ResourceDictionary)parameter;

        // Unboxing cast, so a boxed double or long throws InvalidCastException.
        var windspeed = (int) value;
        DataTemplate template;

        if (windspeed >= 156)
        {
            // Each band reads the application-wide resources by key. An entry that is not a
            // DataTemplate becomes null through as, and the method then returns null.
            template = Application.Current.Resources["HistoricalHurricaneCat5DataTemplate"] as DataTemplate;
        }
        else if (windspeed >= 131 && windspeed <= 155)
        {
            template = Application.Current.Resources["HistoricalHurricaneCat4DataTemplate"] as DataTemplate;
        }
        else if (windspeed >= 111 && windspeed <= 130)
        {
            template = Application.Current.Resources["HistoricalHurricaneCat3DataTemplate"] as DataTemplate;
        }
        else if (windspeed >= 96 && windspeed <= 110)
        {
            template = Application.Current.Resources["HistoricalHurricaneCat2DataTemplate"] as DataTemplate;
        }
        else if (windspeed >= 74 && windspeed <= 95)
        {
            template = Application.Current.Resources["HistoricalHurricaneCat1DataTemplate"] as DataTemplate;
        }
        else if (windspeed >= 39 && windspeed <= 73)
        {
            template = Application.Current.Resources["HistoricalHurricaneTropicalStormDataTemplate"] as DataTemplate;
        }
        else
        {
            template = Application.Current.Resources["HistoricalHurricaneTropicalDepressionDataTemplate"] as DataTemplate;
        }

        if (template != null)
        {
            // LoadContent builds a new element tree on every call, so each conversion yields its
            // own instance. A template whose root is not a FrameworkElement gives null.
            return template.LoadContent() as FrameworkElement;
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
