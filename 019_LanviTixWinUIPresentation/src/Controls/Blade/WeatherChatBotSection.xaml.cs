/*
 * A blade section whose only behaviour is to report WeatherChatBotDefaultPage as its first
 * navigation page type.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.WeatherChatBotPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public class WeatherChatBot : BladeSection
    {
        public WeatherChatBot()
        {
        }

        public override Type GetFirstNavigationPageType()
        {
            return typeof(WeatherChatBotDefaultPage);
        }
    }
}
