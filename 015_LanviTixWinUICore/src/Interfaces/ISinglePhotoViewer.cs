/*
 * Holds one settable IPictureInfo.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISinglePhotoViewer
{
	IPictureInfo PictureInfo
	{
		get; set;
	}
}
