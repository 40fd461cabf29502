/*
 * Converts between the WinRT Windows.UI.Color and other color forms: packed integers, hex strings,
 * System.Drawing and WPF media colors, and byte tuples. It also picks black or white text for a
 * background. The string parsers catch every exception and return a fixed fallback color instead.
 * GetColorFrom32BitRGBString hands its result on through GetColorFromSystemDrawingColor and
 * GetFromMediaColor. SetOpacity and SetTransparency turn a percentage into alpha with the same
 * integer formula.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;


namespace Acme.Core
{
	public static class ColorExtensions
	{
		public static Windows.UI.Color SetOpacity(this Windows.UI.Color current, int percent)
		{
			// Integer division truncates: 50 percent gives 255*50/100 = 127. Values outside 0–100
			// are not clamped, and the cast keeps only the low eight bits.
			var a = (byte)((255 * percent) / 100);
			return Windows.UI.Color.FromArgb(a, current.R, current.G, current.B);
		}
		public static string GetHexStringFromColor(this Windows.UI.Color color)
		{
			// Produces eight uppercase hex digits in AARRGGBB order with no leading '#', so opaque
			// red becomes "FFFF0000".
			return $"{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
		}

		public static Windows.UI.Color GetColor(this int value)
		{
			// The int widens to long and is read as RGBA, not ARGB.
			return GetColor(value, false);
		}
		/// <param name="isArgb"> False is RGBA</param>
		public static Windows.UI.Color GetColor(this long value, bool isArgb = true)
		{
			// Only the low four bytes are used. With little-endian byte order data[0] is the least
			// significant byte, so 0x11223344 reads as A=11, R=22, G=33, B=44 in ARGB mode and as
			// R=11, G=22, B=33, A=44 in RGBA mode.
			var data = BitConverter.GetBytes(value);
			byte a, r, g, b;
			if (isArgb)
			{
				a = data[3];
				r = data[2];
				g = data[1];
				b = data[0];
			}
			else
			{
				r = data[3];
				g = data[2];
				b = data[1];
				a = data[0];
			}

			var color = Windows.UI.Color.FromArgb(a, r, g, b);

			return color;
		}
		public static Windows.UI.Color GetColorFromHexString(this string hexColor, bool alphaChannelAtEnd = false)
		{
			try
			{
				hexColor = hexColor.Replace("#", string.Empty);
				hexColor = hexColor.Replace("0x", string.Empty);
				byte a = Convert.ToByte(255);
				byte r, g, b;
				// Six digits give an opaque RGB color, and any other length is read as eight
				// digits. A shorter string throws in Substring and ends in the catch, while
				// characters past the eighth are ignored.
				if (hexColor.Length == 6)
				{
				   r = Convert.ToByte(hexColor.Substring(0, 2), 16);
					g = Convert.ToByte(hexColor.Substring(2, 2), 16);
					b = Convert.ToByte(hexColor.Substring(4, 2), 16);
				}
                else if (alphaChannelAtEnd)
                {
                    r = Convert.ToByte(hexColor.Substring(0, 2), 16);
                    g = Convert.ToByte(hexColor.Substring(2, 2), 16);
                    b = Convert.ToByte(hexColor.Substring(4, 2), 16);
                    a = Convert.ToByte(hexColor.Substring(6, 2), 16);
                }
                else
                {
                    a = Convert.ToByte(hexColor.Substring(0, 2), 16);
                    r = Convert.ToByte(hexColor.Substring(2, 2), 16);
                    g = Convert.ToByte(hexColor.Substring(4, 2), 16);
                    b = Convert.ToByte(hexColor.Substring(6, 2), 16);                    
                }
                return Windows.UI.Color.FromArgb(a, r, g, b);
			}
			catch (Exception)
			{
				// Any failure, including a null input, returns this fixed color instead of
				// throwing.
				return Windows.UI.Color.FromArgb(255, 254, 117, 3);
			}
		}
		public static Windows.UI.Color GetColorFrom32BitRGBString(this string sourceColor)
		{
			try
			{
                if (sourceColor.Length < 8)
                {
					// Prefixing FF makes a six-digit RRGGBB opaque. A four-digit value such as
					// "1234" becomes "FF1234", which parses to 0x00FF1234 and so has alpha 0.
					sourceColor = "FF" + sourceColor;
                }
				var sourceColorWithAlpha =
					int.TryParse(sourceColor, NumberStyles.HexNumber, CultureInfo.InvariantCulture,
						out var value);
				if(sourceColorWithAlpha)
				{
					// Color.FromArgb(int) unpacks AARRGGBB; eight digits with a high first digit
					// parse to a negative int that still carries the right bytes.
					var colord = Color.FromArgb(value);
					return colord.GetColorFromSystemDrawingColor();
				}
			}
			catch(Exception e)
			{
				if (Debugger.IsAttached)
				{
					Debugger.Break();
				}
			}

			return GetFromMediaColor(System.Windows.Media.Colors.Black);
		}
		public static Windows.UI.Color GetColorFromSystemDrawingColor(this Color input)
		{
			return Windows.UI.Color.FromArgb(input.A, input.R, input.G, input.B);
		}

		public static Windows.UI.Color GetFromMediaColor(this System.Windows.Media.Color input)
		{
			return Windows.UI.Color.FromArgb(input.A, input.R, input.G, input.B);
		}

    public static Windows.UI.Color BestTextColor(this Windows.UI.Color background)
    {
        // Ref: https://stackoverflow.com/questions/3942878/how-to-decide-font-color-in-white-or-black-depending-on-background-color/3942993#3942993
        var backgroundColorLuma = (0.2126 * background.R / 255) + (0.7152 * background.G / 255) + (0.0722 * background.B / 255);
        // Luma runs from 0 to 1. Pure green (0.7152) gets black text, pure blue (0.0722) gets
        // white, and exactly 0.5 also gets white.
        var needBlackletter = backgroundColorLuma > 0.5; // bright colors - black font
        if (!needBlackletter)
            return Microsoft.UI.Colors.White;
        else
            return Microsoft.UI.Colors.Black;
    }

    public static Microsoft.UI.Xaml.Media.Brush BestTextBrush(this Windows.UI.Color background)
    {
        return new Microsoft.UI.Xaml.Media.SolidColorBrush(background.BestTextColor());
    }

    /// <summary>
    /// Converts a long (most likly a HEX , RGBA), and turn it into Windows.UI.Microsoft.UI.Colors.
    /// </summary>
    public static Windows.UI.Color LongToColor(this long colorValue)
        {
            var mask = 0xff; // This isnt a byte mask, is what you need to convert long to RGB unsigned

            // Same byte layout as GetColor(long, true): bits 24–31 become alpha and bits 0–7 blue,
            // and higher bits are dropped.
            return Windows.UI.Color.FromArgb(
                (byte)((colorValue >> 24) & mask),
                (byte)((colorValue >> 16) & mask),
                (byte)((colorValue >> 8) & mask),
                (byte)(colorValue & mask));
        }

		public static (byte A, byte R, byte G, byte B) SetTransparency(this (byte A ,byte R,byte G,byte B) current, int percent)
		{
			var a = (byte)((255 * percent) / 100);
			// The tuple arrives as a value copy, so only the returned tuple carries the new alpha.
			current.A = a;           
			return current;
		}       
	}
}
