/*
 * Asks asynchronously for an overlay name, given path, suggestion and local-file flag.
 */
using System.Threading.Tasks;

namespace LanviTix.WinUI.Core.Interfaces.Blade;
public interface IOverlayNameDialogService
{
	Task<OverlayNameAnswer> AskAsync(string overlayPath, string suggestedName, bool isLocalFile);
}
