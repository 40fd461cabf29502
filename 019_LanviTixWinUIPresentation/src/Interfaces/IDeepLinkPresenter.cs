namespace LanviTix.WinUI.Presentation.Interfaces;

public interface IDeepLinkPresenter
{
	/// Shows "content unavailable" for a deep-link prefix that was recognised but
	/// whose resource could not be resolved.
	System.Threading.Tasks.Task ShowContentUnavailableAsync();
	/// <summary>
	/// Each of these returns a Task, so callers can await the dialog before they carry on with
	/// deep-link handling.
	/// </summary>
	System.Threading.Tasks.Task ShowUpdateRequiredAsync();
	System.Threading.Tasks.Task ShowMessageAsync(string content, string title);

	/// Shows the tropical-cyclone teaser (title from its GALE Product_Name, the asset names below a
	/// fixed heading); subscribing opens <paramref name="detailsUrl"/>. False when
	/// the document has no products.
	System.Threading.Tasks.Task<bool> ShowTropicalCycloneTeaserAsync(string detailsUrl);
}
