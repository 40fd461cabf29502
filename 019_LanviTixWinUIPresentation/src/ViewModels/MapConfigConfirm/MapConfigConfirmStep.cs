/*
 * Current step of map configuration confirmation: none, layers, or map type.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.MapConfigConfirm;

public enum MapConfigConfirmStep
{
	None,
	Layers,
	MapType
}
