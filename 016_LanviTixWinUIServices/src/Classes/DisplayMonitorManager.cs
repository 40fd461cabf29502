/*
 * Persists the main window's position, size and presenter state to settings and checks saved or
 * given bounds against the monitors that currently exist. The constructor always hooks Closing.
 * When the constructing thread has a DispatcherQueue, it also hooks Changed and creates a one-shot
 * 500 ms timer. Each move, resize or presenter change restarts that timer, but only while
 * _trackingArmed is set, and the tick saves the bounds unless the window is maximized. Closing and
 * Dispose both unhook the events, clear the flag and stop the timer. The monitor count is saved
 * with the bounds so CheckMonitorCountChanges can later move the window to the origin when
 * monitors are added or removed.
 */
using Acme.Core;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;

using System;
using System.Threading.Tasks;

using Windows.Foundation;
using Windows.Graphics;

namespace LanviTix.WinUI.Services.Classes
{
	public partial class DisplayMonitorManager : IDisplayMonitorManager, IDisposable
	{
		readonly ILanviTixLogger logger;
		readonly ISettingPersistence settingPersistence;
		readonly IAppWindowContainer appWindowContainer;
		/// <summary>
		/// Null when the window's presenter is not an OverlappedPresenter, because of the as cast.
		/// </summary>
		readonly OverlappedPresenter presenter;
		readonly ILanviTixApp lanviTixApp;

		/// <summary>
		/// Setting keys shared by the readers and writers here; kWinState holds the enum name as
		/// text, which GetWinState parses back.
		/// </summary>
		const string kHeight = "LastHeight";
		const string kWidth = "LastWidth";
		const string kPosX = "LastX";
		const string kPosY = "LastY";
		const string kWinState = "WindowState";

		const int kMinSpaceFromEdge = 300;
		/// <summary>
		/// SetWidthHeight replaces any width or height at or below these values with the value
		/// itself, e.g. a width of 600 is stored as 639.
		/// </summary>
		const int kMinWidth = 639; // don't collide with delta window dimensions
		const int kMinHeight = 479;

		/// <summary>
		/// Main window can be closed at any time, forcefully.
		/// App has zero critical state to save, and all data should be persisted.
		/// Its close may be intercepted by confirmation dialogs from data edits.
		/// Therefore state is recorded continuously on Changed events, debounced.
		/// </summary>
		static readonly TimeSpan kSaveDebounce = TimeSpan.FromMilliseconds(500);

		readonly DispatcherQueue? _dispatcherQueue;
		readonly DispatcherQueueTimer? _saveDebounceTimer;
		/// <summary>
		/// Gates OnAppWindowChanged so window changes schedule no save until it is true; closing
		/// and Dispose set it back to false.
		/// </summary>
		bool _trackingArmed;

		public DisplayMonitorManager(IAppWindowContainer appWindowContainer, ILanviTixApp lanviTixApp, ILanviTixLogger logger, ISettingPersistence settingPersistence)
		{
			this.logger = logger;
			this.settingPersistence = settingPersistence;
			this.appWindowContainer = appWindowContainer;
			presenter = appWindowContainer.AppWindow.Presenter as OverlappedPresenter;
			this.lanviTixApp = lanviTixApp;
			this.appWindowContainer.AppWindow.Closing += AppWindow_Closing;

			// the dispatcher queue of the constructing thread is used to marshal save callbacks.
			_dispatcherQueue = DispatcherQueue.GetForCurrentThread();
			// GetForCurrentThread returns null on a thread without a dispatcher; then there is no
			// timer and no Changed subscription, and only Closing is hooked.
			if (_dispatcherQueue is not null)
			{
				_saveDebounceTimer = _dispatcherQueue.CreateTimer();
				_saveDebounceTimer.Interval = kSaveDebounce;
				_saveDebounceTimer.IsRepeating = false;
				_saveDebounceTimer.Tick += OnSaveDebounceTimerTick;
				this.appWindowContainer.AppWindow.Changed += OnAppWindowChanged;
			}
			else
			{
				logger?.Log("DisplayMonitorManager: no DispatcherQueue on the constructing thread; continuous window-state save is disabled.", Microsoft.Extensions.Logging.LogLevel.Warning);
			}
		}

		// for now let's just worry about window lost entirely
		public bool IsTheAppWindowEntirelyShownInRealMonitorsFromPersistedSettings()
		{
			// All four numbers and a parsable state must be stored; if any is missing the window
			// counts as not shown.
			if (settingPersistence.TryGetSetting<int>(kPosX, out int winPosX) && 
				settingPersistence.TryGetSetting<int>(kPosY, out int winPosY) && 
				settingPersistence.TryGetSetting<int>(kWidth, out int winWidth) && 
				settingPersistence.TryGetSetting<int>(kHeight, out int winHeight) && 
				GetWinState(out var winState))
			{
				return IsTheAppWindowEntirelyShownInRealMonitors(winPosX, winPosY, winWidth, winHeight, winState);
			}

			return false;
		}

		public bool IsTheAppWindowEntirelyShownInRealMonitors(int posX, int posY, int width, int height, OverlappedPresenterState? winState)
		{
			// A null state counts as not maximized, so the summed-area test below applies.
			bool isMaximized = (winState == OverlappedPresenterState.Maximized);

			int winLeft = posX;
			int winTop = posY;
			int winRight = posX + width;
			int winBottom = posY + height;

			Rect winRect = new()
			{
				Left = winLeft,
				Right = winRight,
				Top = winTop,
				Bottom = winBottom,
			};

			// A window of zero width gives an area of 0, which the first monitor's 0 overlap
			// already satisfies, so the result is true whenever any monitor exists.
			int totalWindowArea = (winRect.Right - winRect.Left) * (winRect.Bottom - winRect.Top);

			bool isEntirelyTrue = false;
			int sumTotalArea = 0;
			// With no display areas the loop never runs and the result stays false.
			var realDisplayAreas = DisplayArea.FindAll();
			for (int i = 0; i < realDisplayAreas.Count; i++)
			{
				var displayArea = realDisplayAreas[i];

				// OuterBounds is the whole monitor, taskbar included, not the WorkArea.
				Rect realWinRect = new()
				{
					Left = displayArea.OuterBounds.X,
					Right = displayArea.OuterBounds.X + displayArea.OuterBounds.Width,
					Top = displayArea.OuterBounds.Y,
					Bottom = displayArea.OuterBounds.Y + displayArea.OuterBounds.Height,
				};

				if (isMaximized)
				{
					int intersectionArea = CalculateIntersectionAreaBetween(winRect, realWinRect);
					int realMonitorArea = (realWinRect.Right - realWinRect.Left) * (realWinRect.Bottom - realWinRect.Top);
					// A maximized window must cover at least 90% of one single monitor, e.g.
					// 1,866,240 of a 1920×1080 monitor's 2,073,600 pixels, in integer arithmetic.
					bool isEntirelyInTheRealMonitorNow = intersectionArea >= (90 * realMonitorArea / 100);
					if (isEntirelyInTheRealMonitorNow)
					{
						isEntirelyTrue = true;
						break;
					}
					else
					{
						isEntirelyTrue = false;
					}
				}
				else
				{
					int intersectionArea = CalculateIntersectionAreaBetween(winRect, realWinRect);

					// A normal window may span monitors: an 800×600 window (480,000) with 300,000
					// on one monitor and 180,000 on the next passes on the second.
					sumTotalArea += intersectionArea;
					if (totalWindowArea <= sumTotalArea)
					{
						// Comprehensively in the entire display area
						isEntirelyTrue = true;
						break;
					}
					else
					{
						isEntirelyTrue = false;

						// could still have more areas left to check
						continue;
					}
				}
			}

			return isEntirelyTrue;
		}

		public bool GetWinState(out OverlappedPresenterState? winState)
		{
			if (settingPersistence.TryGetSetting<string>(kWinState, out var winStateText))
			{
				// The stored text must parse as an OverlappedPresenterState; on failure winState
				// is null and false is returned.
				if (Enum.TryParse((winStateText ?? "").ToString(), out OverlappedPresenterState winStateObj))
				{
					winState = winStateObj;
					return true;
				}
			}

			winState = default;
			return false;
		}

		void SetWidthHeight(int winWidth, int winHeight)
		{
			// The test is strict, so a width equal to kMinWidth also takes the else branch and
			// stops in an attached debugger, though it stores the same value.
			if (winWidth > kMinWidth)
			{
				settingPersistence.SetSetting(kWidth, winWidth);
			}
			else
			{
				if (System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();

				settingPersistence.SetSetting(kWidth, kMinWidth);
			}

			if (winHeight > kMinHeight)
			{
				settingPersistence.SetSetting(kHeight, winHeight);
			}
			else
			{
				if (System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();

				settingPersistence.SetSetting(kHeight, kMinHeight);
			}
		}

		void SetTopLeft(int monitorX, int monitorY, int winX, int winY, bool ismaxed)
		{
			// Maximized positions are stored as given; otherwise a window left of or above its
			// monitor is pulled to the monitor edge, e.g. winX 1900 with monitorX 1920 stores
			// 1920.
			if (ismaxed || winX >= monitorX)
			{
				settingPersistence.SetSetting(kPosX, winX);
			}
			else
			{
				var winPosMonitorPosLessThanDiffX = Math.Abs(winX - monitorX);

				if (System.Diagnostics.Debugger.IsAttached && winPosMonitorPosLessThanDiffX > 20)
				{
					Acme.Core.LoggingExtensions._logger?.LogDebug("We had that silly topleft bug happen in the DisplayMonitorManager Math.Abs(winX - monitorX) == {0}", winPosMonitorPosLessThanDiffX);
				}

				settingPersistence.SetSetting(kPosX, monitorX);
			}

			if (ismaxed || winY >= monitorY)
			{
				settingPersistence.SetSetting(kPosY, winY);
			}
			else
			{
				if (System.Diagnostics.Debugger.IsAttached && Math.Abs(winY - monitorY) > 20)
					System.Diagnostics.Debugger.Break();

				settingPersistence.SetSetting(kPosY, monitorY);
			}
		}

		void AppWindow_Closing(AppWindow sender, AppWindowClosingEventArgs args)
		{
			// The handler returns at once and never sets args.Cancel, so it does not hold up or
			// cancel the close.
			AppWindow_ClosingAsync(sender, args).FireAndForget(nameof(DisplayMonitorManager), Environment.StackTrace);
		}

		async Task AppWindow_ClosingAsync(AppWindow sender, AppWindowClosingEventArgs args)
		{
			// The async method contains no await, so the unhooking runs synchronously before the
			// close continues and no timer tick can save afterwards.
			appWindowContainer.AppWindow.Closing -= AppWindow_Closing;
			appWindowContainer.AppWindow.Changed -= OnAppWindowChanged;
			_trackingArmed = false;
			_saveDebounceTimer?.Stop();
		}

		/// <summary>
		/// Arms a cheap debounced save on every position / size / presenter-state change,
		/// so persisted bounds track the user's drag-to-move, drag-to-resize and maximize.
		/// Gated until tracking has been armed.
		/// </summary>
		void OnAppWindowChanged(AppWindow sender, AppWindowChangedEventArgs args)
		{
			if (!_trackingArmed)
				return;

			if (args.DidPositionChange || args.DidSizeChange || args.DidPresenterChange)
			{
				// Stop then Start pushes the save 500 ms past the latest change, so a continuous
				// drag saves once after it pauses.
				_saveDebounceTimer?.Stop();
				_saveDebounceTimer?.Start();
			}
		}

		void OnSaveDebounceTimerTick(DispatcherQueueTimer sender, object args)
		{
			sender.Stop();
			SaveWindowStateIfAppropriate();
		}

		void SaveWindowStateIfAppropriate()
		{
			// a Restore()-from-Maximized transition arrives via AppWindowChangedEventArgs
			// (DidPresenterChange), not OverlappedPresenter.Restored — skip maximized states
			// rather than overwriting the remembered bounds with a maximized state.
			if (appWindowContainer.AppWindow.Presenter is OverlappedPresenter presenter &&
				presenter.State == OverlappedPresenterState.Maximized)
				return;

			StoreWindowPositionAndState();
			// Records the monitor count with the bounds so HasMonitorCountChanged compares against
			// the layout of the last save.
			UpdateDisplayMonitorCount();
		}

		public void Dispose()
		{
			_trackingArmed = false;

			// Any exception while unhooking is swallowed, so Dispose never throws.
			try
			{
				if (_saveDebounceTimer is not null)
				{
					_saveDebounceTimer.Stop();
					_saveDebounceTimer.Tick -= OnSaveDebounceTimerTick;
				}

				appWindowContainer.AppWindow.Changed -= OnAppWindowChanged;
				appWindowContainer.AppWindow.Closing -= AppWindow_Closing;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Edges are exclusive: rects (0,0,100,100) and (50,50,200,200) overlap by 50×50 = 2500,
		/// and rects that only touch give 0.
		/// </summary>
		int CalculateIntersectionAreaBetween(Rect rect1, Rect rect2)
		{
			int xOverlap = Math.Min(rect1.Right, rect2.Right) - Math.Max(rect1.Left, rect2.Left);
			if (xOverlap <= 0)
				return 0; // No overlap

			int yOverlap = Math.Min(rect1.Bottom, rect2.Bottom) - Math.Max(rect1.Top, rect2.Top);
			if (yOverlap <= 0)
				return 0; // No overlap

			int intersectionArea = xOverlap * yOverlap;
			return intersectionArea;
		}

		public void ResetWindowPosition()
		{
			// Restore only leaves the maximized or minimized state; presenters of any other kind
			// move the window to the screen origin instead.
			if (appWindowContainer.AppWindow.Presenter is OverlappedPresenter v2Presenter)
			{
				v2Presenter.Restore();
			}
			else
			{
				appWindowContainer.Move(new PointInt32(0, 0));
			}
		}

		public void UpdateDisplayMonitorCount()
		{
			var winUIMonitorAmount = GetAvailableMonitorAmount();
			this.DisplayMonitorCount = winUIMonitorAmount;
		}

		public int? DisplayMonitorCount
		{
			get
			{
				if (settingPersistence.TryGetSetting<object>("DisplayMonitorCount", out var displayMonitorCountObj))
				{
					// A value that is missing, null or not a boxed int all read as null.
					if (displayMonitorCountObj is int displayMonitorCount)
						return displayMonitorCount;

					return null;
				}

				return null;
			}
			set
			{
				// Null is written as an explicit null value rather than removing the setting.
				if (value.HasValue)
					settingPersistence.SetSetting("DisplayMonitorCount", value.Value);
				else
					settingPersistence.SetSetting("DisplayMonitorCount", (object)null);
			}
		}

		public int GetAvailableMonitorAmount()
		{
			return DisplayArea.FindAll().Count;
		}

		public bool HasMonitorCountChanged()
		{
			// With no count saved yet, nothing counts as a change, so a first run never moves the
			// window.
			if (DisplayMonitorCount is null)
				return false;

			return (GetAvailableMonitorAmount() != DisplayMonitorCount.Value) ? true : false;
		}

		public void CheckMonitorCountChanges()
		{
			if (HasMonitorCountChanged())
			{
				appWindowContainer.Move(new PointInt32(0, 0));
			}
		}

		/// <summary>
		/// This private nested struct takes precedence over the imported Windows.Foundation.Rect,
		/// which uses double fields, so the intersection arithmetic here stays in int.
		/// </summary>
		struct Rect
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

	}
}
