/*
 * A blade page fixed to WeatherChatBotDefaultPageVM, so ViewModel has that type for this page's
 * subclasses.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.WeatherChatBotPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.WeatherChatBotPages
{
    public abstract class WeatherChatBotDefaultPageWithVM : BladePage<WeatherChatBotDefaultPageVM>
    {
       
    }
}
