using System;
using Windows.Storage;

namespace LanviTix.WinUI.Core.Interfaces;

/// <summary>
/// Opens the system share flow for a file or a link.
/// </summary>
public interface ISharingFileWindow
{
	/// <summary>
	/// All async operations should be handled in the shareFileClosedAction, not in the TryShareFile method
	/// </summary>
	void TryShareFile(StorageFile file, string title, string description, Action shareFileClosedAction = null);

	/// <summary>
	/// Links have no close callback, unlike files.
	/// </summary>
	void TryShareUri(Uri uri, string title, string description);
}
