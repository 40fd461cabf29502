/*
 * Chooses a font size from an integer text length. The parameter is a string of space-separated
 * pairs in the form "limit size limit size ...". The size of the first pair whose limit is at
 * least the length is returned. A non-int value, a non-string parameter, an odd count or any parse
 * failure gives 14.
 */
using Microsoft.UI.Xaml.Data;
using System;
using System.Linq;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Core.Converters;

public class TextLengthFontSizeDeciderConverter : IValueConverter
{
    private const double DEFAULT_RETURN_VAL = 14.0d;

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        try
        {
            if (parameter is string text && value is int txtLen)
            {
                // double.Parse uses the current culture. Doubled or trailing spaces produce empty
                // entries that fail to parse and end in the catch.
                double[] limitValues = text.Split(' ').Select(e => double.Parse(e)).ToArray();

                if (limitValues.Length == 0 || limitValues.Length % 2 != 0)
                {
                    throw new ArgumentException();
                }

                // Example with parameter "10 20 30 14" and length 25: 25 is above 10 but at most
                // 30, so the result is 14. Length 40 exceeds every limit and gets the default.
                // Because the first match wins, pairs need to be in ascending order of limit.
                for (int i = 0; i < limitValues.Length; i += 2)
                {
                    if (txtLen <= limitValues[i])
                    {
                        return limitValues[i + 1];
                    }
                }

                return DEFAULT_RETURN_VAL;
            }

            return DEFAULT_RETURN_VAL;
        }
        catch (Exception)
        {
            return DEFAULT_RETURN_VAL;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new Exception();
    }
}
