/*
 * Read-only access to a snapshot image: its random-access stream, Source value and extension.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Core.Interfaces.Blade;
public interface ISnapshotSourceContainer
{
	IRandomAccessStream ImageRandomAccessStream { get; }
	Source Source { get; }
	string ImageExtension { get; }
}
