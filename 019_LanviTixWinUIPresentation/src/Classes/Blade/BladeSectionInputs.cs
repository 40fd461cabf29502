/*
 * Bit flags for optional blade-section inputs; combine them with bitwise OR, and None is zero.
 */
namespace LanviTix.WinUI.Presentation.Classes.Blade;

[System.Flags]
public enum BladeSectionInputs
{
	None = 0,
	MapCrossHairMode = 0x01, OnlyMapOpacity = 0x02
}
