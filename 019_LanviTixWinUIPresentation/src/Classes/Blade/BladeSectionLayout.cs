/*
 * Three layout choices for a blade section: inset, full width, or inset on a black background.
 */
namespace LanviTix.WinUI.Presentation.Classes.Blade;

public enum BladeSectionLayout
{
	Inset,
	FullWidth,
	InsetOnBlack
}
