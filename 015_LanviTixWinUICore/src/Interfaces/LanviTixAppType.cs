/*
 * Five app types; None comes first, so it is the enum's default value of zero.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public enum LanviTixAppType
{
	None,
	Ad,
	Pro,
	Enterprise,
	Custom
}
