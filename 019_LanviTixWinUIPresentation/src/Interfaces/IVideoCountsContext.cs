using LanviTix.WinUI.Core.Models.Video;

namespace LanviTix.WinUI.Presentation.Interfaces;

/// <summary>
/// A video entry together with the context string it belongs to.
/// </summary>
public interface IVideoCountsContext
{
	string Context { get; }
	IVideoEntry VideoEntry { get; }
}
