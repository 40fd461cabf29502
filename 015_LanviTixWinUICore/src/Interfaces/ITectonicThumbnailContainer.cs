/*
 * Holds a settable thumbnail string named TectonicThumbnail.
 */
namespace LanviTix.WinUI.Core.Interfaces;
public interface ITectonicThumbnailContainer
{
	string TectonicThumbnail { get; set; }
}
