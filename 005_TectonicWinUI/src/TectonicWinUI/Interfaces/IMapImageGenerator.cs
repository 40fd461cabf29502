/*
 * Contract for a map that captures an image sequence, by default with a watermark, raises the
 * bitmaps as an event, and reports whether the map engine has loaded.
 */
using Windows.Foundation;
using Windows.Graphics.Imaging;

namespace TectonicWinUI.Interfaces
{
	public interface IMapImageGenerator
	{
		void CaptureImageSequence(bool drawWatermark = true);
		event TypedEventHandler<IMapImageGenerator, SoftwareBitmap[]> ImageSequenceCaptured;
		bool IsTectonicLoaded { get; }
		event TypedEventHandler<IMapImageGenerator, bool> IsTectonicLoadedChanged;
	    LanviTix.WinUI.Core.Interfaces.ITectonicSettings TectonicSettings { get; }

	}
}
