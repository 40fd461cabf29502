/*
 * A settable title plus a TitleChanged event for listeners.
 */
namespace LanviTix.WinUI.Core.Interfaces;
public interface ITitleContainer
{
	string Title { get; set; }

	event EventHandler TitleChanged;
}
