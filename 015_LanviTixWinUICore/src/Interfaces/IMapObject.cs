using Microsoft.UI.Xaml;
using System;

namespace LanviTix.WinUI.Core.Interfaces
{
    public interface IMapObject
    {
        /// <summary>
        /// this controls what text will show in map selection Button.
        /// ( setting this to blank string will cause it to inherit the MenuFlyoutItem.Text of the MenuFlyout, if any )
        /// </summary>
        string Header { get; }

        /// <summary>
        /// this is meant to be a control like a Grid so the i datatemplatewill put margins around this control,
        /// with a UserControl being ideal.<br/>
        /// <see cref="CommonViewTemplate"/>
        /// </summary>
        UIElement UiElement { get; }

        /// <summary>
        /// If True: then will bring System.Windows.Forms to the fore (XBOX compatibility issue)
        /// </summary>
        public bool IsTest
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Extended interface for map objects with additional properties
    /// </summary>
    public interface IMapObjectV2 : IMapObject
    {
        /// <summary>
        /// Lowercased two-letter code of the current culture, for example "en". Languages without
        /// an ISO 639-1 code produce three letters instead.
        /// </summary>
        public string CurrentCultureId
        {
            get
            {
                // ToLower uses the current culture, which can change the result in some locales.
                return System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
            }
        }

        /// <summary>
        /// Whether this map object is available in the user's requested language
        /// </summary>
        bool IsAvailableInRequestedLanguage { get; }
    }
}
