/*
 * Map-object detail page view model for push notifications that also carries an optional frame
 * container for its settings section.
 */
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Presentation.Classes.Blade;

namespace LanviTix.WinUI.Presentation.Interfaces.PushNotification;

public interface IPushNotificationPageVM<TModel> : IMapObjectDetailPageVM<TModel>
	where TModel : class
{
	public SectionFrameContainer? SettingsFrameContainer { get; set; }
}
