using Microsoft.UI.Windowing;

using Windows.Graphics;

namespace LanviTix.WinUI.Services.Classes
{
	/// <summary>
	/// Second half of DisplayMonitorManager: restoring the persisted window bounds at start-up and
	/// storing them as the window changes.
	/// </summary>
	public partial class DisplayMonitorManager
	{
		/// <summary>
		/// Puts the window back where it was last saved when that place still lies on the real
		/// monitors; otherwise the window is reset. Afterwards window changes are tracked and saved.
		/// </summary>
		public void CheckAppWindowVisibilityOnRealMonitors()
		{
			if (IsTheAppWindowEntirelyShownInRealMonitorsFromPersistedSettings()
				&& settingPersistence.TryGetSetting<int>(kPosX, out int winPosX)
				&& settingPersistence.TryGetSetting<int>(kPosY, out int winPosY)
				&& settingPersistence.TryGetSetting<int>(kWidth, out int winWidth)
				&& settingPersistence.TryGetSetting<int>(kHeight, out int winHeight))
			{
				appWindowContainer.Move(new PointInt32(winPosX, winPosY));
				appWindowContainer.Resize(new SizeInt32(winWidth, winHeight));
				if (GetWinState(out var winState) && winState == OverlappedPresenterState.Maximized)
					presenter?.Maximize();
			}
			else
			{
				ResetWindowPosition();
			}

			UpdateDisplayMonitorCount();
			_trackingArmed = true;
		}

		/// <summary>
		/// Saves the window's top-left (kept on its monitor), size and presenter state.
		/// </summary>
		void StoreWindowPositionAndState()
		{
			var appWindow = appWindowContainer.AppWindow;
			var state = (appWindow.Presenter as OverlappedPresenter)?.State ?? OverlappedPresenterState.Restored;
			var monitor = DisplayArea.GetFromWindowId(appWindow.Id, DisplayAreaFallback.Nearest);
			var monitorBounds = monitor?.OuterBounds ?? default;

			SetTopLeft(monitorBounds.X, monitorBounds.Y, appWindow.Position.X, appWindow.Position.Y, state == OverlappedPresenterState.Maximized);
			SetWidthHeight(appWindow.Size.Width, appWindow.Size.Height);
			settingPersistence.SetSetting(kWinState, state.ToString());
		}
	}
}
