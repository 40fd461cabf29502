/*
 * Positional record that bundles a snapshot image stream, its file extension and its Source behind
 * ISnapshotSourceContainer.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces.Blade;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Core.Classes.Blade;

public record SnapshotSourceContainer(
    IRandomAccessStream ImageRandomAccessStream,
    string ImageExtension,
    Source Source) : ISnapshotSourceContainer;
