using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Toolbar;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Presentation.Interfaces.MessageBannerV3;
using LanviTix.WinUI.Presentation.ViewModels;
using ReactiveUI.Binding.Generated.Interceptors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using TectonicWinUI;
using Thickness = Microsoft.UI.Xaml.Thickness;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// LanviTix's custom command bar
/// </summary>
public sealed partial class MRwBar : UserControl, IView<MainPageVM>, IResourceContainer, IDisposable, IFocusLocalizer
{
	private CompositeDisposable? _activationDisposables;
	private DispatcherTimer? _layersHintTimer;

	public ILanviTixLogger? Logger;

	public MRwBar()
	{
		InitializeComponent();
		Loaded += OnLoaded;
		Unloaded += OnUnloaded;
		// The registration is weak, so the messenger does not keep the bar alive. The static
		// lambda reaches the bar only through the recipient. Dispose unregisters it.
		WeakReferenceMessenger.Default.Register<MRwBar, ShowLayersHintMessage>(
			this, static (recipient, message) => recipient.ShowLayersHint(message.HintText)
		);
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Loaded and Unloaded can arrive out of order when the control moves in the tree, so a
		// stale event is skipped.
		if (!IsLoaded) { return; }

		// Any earlier activation is ended first, so handlers and subscriptions are never attached
		// twice.
		EndActivation();
		_activationDisposables = new CompositeDisposable();
		HandleActivation(_activationDisposables);
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		if (IsLoaded) { return; }

		EndActivation();
	}
	private void EndActivation()
	{
		// Cleared so that ending again is a no-op.
		_activationDisposables?.Dispose();
		_activationDisposables = null;
	}

	private void HandleActivation(CompositeDisposable disposables)
	{
		// This gives us a way to call both the overflow "..." button plus the presets button
		presetsOverflowButton.Flyout = PresetsCommandBar.Menu;
		presetsOverflowEntry.Flyout = PresetsCommandBar.Menu;

		// React to toolbar pieces resizing.
		MainCommandBar.SizeChanged += OnToolbarPieceSizeChanged;
		PageHistoricalCommandBar.SizeChanged += OnToolbarPieceSizeChanged;
		OpenLabelsCommandBar.SizeChanged += OnRightHandBarSizeChanged;
		// Detaches all three size handlers when the activation ends.
		System.Reactive.Disposables.Disposable.Create(() =>
		{
			MainCommandBar.SizeChanged -= OnToolbarPieceSizeChanged;
			PageHistoricalCommandBar.SizeChanged -= OnToolbarPieceSizeChanged;
			OpenLabelsCommandBar.SizeChanged -= OnRightHandBarSizeChanged;
		}
		).DisposeWith(disposables);

		// On the historical radar the tools and video leave the bar.
		ViewModel
			.WhenAnyValue(vm => vm.IsShowingHistoricalRadar)
			.Subscribe(_ => UpdateToolbarLayout())
			.DisposeWith(disposables);

		// The presets' visibility changes what fits on the bar, and the presets bar shows while the
		// dual pane is off.
		ViewModel.DualPane
			.WhenAnyValue(vm => vm.PresetVisiblity)
			.Subscribe(visibility =>
			{
				UpdateToolbarLayout();
				ViewModel.Presets.IsVisible = visibility == Visibility.Visible;
			})
			.DisposeWith(disposables);

		// When asked to, point out how the dual pane works.
		ViewModel.DualPane.ShowDualPaneTeaser
			.Subscribe(show =>
			{
				if (!show) return;
				// Queued so the flyout opens on the bar's dispatcher after the current work.
				DispatcherQueue.TryEnqueue(() => FlyoutBase.ShowAttachedFlyout(dualPaneToggleButton));
			})
			.DisposeWith(disposables);
	}

	// Reshape the toolbar, in case room became available or ran out.
	protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
	{
		// Infinite widths and changes under one pixel are ignored, so the toolbar is not laid out
		// again on every measure pass. The update is queued to run after this measure pass rather
		// than inside it.
		if (!double.IsInfinity(availableSize.Width) && Math.Abs(availableSize.Width - _offeredWidth) >= 1d)
		{
			_offeredWidth = availableSize.Width;
			DispatcherQueue.TryEnqueue(UpdateToolbarLayout);
		}
		return base.MeasureOverride(availableSize);
	}

	// A piece of the toolbar has changed size. Re-measure
	private void OnToolbarPieceSizeChanged(object sender, SizeChangedEventArgs e)
	{
		UpdateToolbarLayout();
	}
	// The right hand bar changed size. Figure out again how much of it is not
	// taken by the buttons.
	private void OnRightHandBarSizeChanged(object sender, SizeChangedEventArgs e)
	{
		// Only the visible buttons count; the rest of the bar's width is fixed.
		var allButtonsWidth = RightHandButtons()
			.Where(pair => pair.Item2.Visibility == Visibility.Visible)
			.Sum(pair => pair.Item2.ActualWidth);

		// Kept at zero or more in case the bar is narrower than its visible buttons. For example,
		// a 300 wide bar with four 48 wide buttons visible leaves 300 - 192 = 108 fixed.
		_rightHandFixedWidth = Math.Max(0, OpenLabelsCommandBar.ActualWidth - allButtonsWidth);
		UpdateToolbarLayout();
	}

	// The width the toolbar was last offered in measure.
	private double _offeredWidth;

	private void UpdateToolbarLayout()
	{
		// Nothing is laid out until a measure has offered a finite, positive width.
		if (ViewModel is null || _offeredWidth <= 0) { return; }
		try
		{
			var isHistorical = ViewModel.IsShowingHistoricalRadar;
			// Open labels make every button take the full width instead of the compact one.
			var buttonWidth = ToolbarNumber(_areLabelsOpen ? "ToolbarButtonWidth" : "ToolbarCompactButtonWidth");
			var presetSlotMargin = ToolbarMargin("ToolbarPresetSlotMargin");
			var toolbarGroupMargin = ToolbarMargin("ToolbarGroupMargin");
			var horizontalMargins = toolbarGroupMargin.Left + toolbarGroupMargin.Right;

			var input = new ToolbarLayoutInput
			{
				// The width offered to lay out.
				AvailableWidth = _offeredWidth,

				// The map controls plus their group's side margins.
				MapControlsWidth = MainCommandBar.ActualWidth + horizontalMargins,

				ArePresetsShown = !isHistorical && ViewModel.DualPane.PresetVisiblity == Visibility.Visible,
				PresetsMenuWidth = buttonWidth + horizontalMargins,
				PresetSlotCount = 4,
				PresetSlotWidth = ToolbarNumber("ToolbarPresetSlotWidth")
					+ presetSlotMargin.Left + presetSlotMargin.Right,

				// The tools leave the bar on historical mode
				ToolCount = isHistorical ? 0 : MapToolsBar.ToolCount,
				ToolsPadding = horizontalMargins,
				ButtonWidth = buttonWidth,

				// Video leaves the bar on historical mode
				IsVideoShown = !isHistorical,
				VideoWidth = ToolbarNumber("ToolbarVideoButtonWidth") + horizontalMargins,

				// The right hand bar's fixed part, plus the historical control on
				// historical mode.
				OtherFixedWidth = _rightHandFixedWidth + horizontalMargins
					+ (isHistorical ? PageHistoricalCommandBar.ActualWidth : 0),

				MinimumGap = ToolbarNumber("ToolbarMinimumGap"),
			};

			ViewModel.Toolbar.Update(input, RightHandButtonsOnTheBar(isHistorical));
			// The buttons may have moved, so a banner pointing at one looks again.
			FocusMightHaveChanged?.Invoke(this, EventArgs.Empty);
		}
		catch (Exception exception)
		{
			// Failures are logged and swallowed, so a bad layout never escapes the size and
			// property handlers that call this.
			this.Logger?.LogError(exception, "Failed to lay the toolbar out");
		}
	}

	// The right hand buttons that should be on the bar, for the layout calculation.
	private List<ToolbarRightButton> RightHandButtonsOnTheBar(bool isHistorical)
	{
		var buttons = new List<ToolbarRightButton>
		{
			ToolbarRightButton.Share,
			ToolbarRightButton.Settings,
		};

		if (ViewModel.WeatherChatBotVisibility == Visibility.Visible)
		{
			buttons.Add(ToolbarRightButton.GaleChat);
		}

		if (ViewModel.MainCommandBarVM.IsUploadToggleButtonVisibility == Visibility.Visible)
		{
			buttons.Add(ToolbarRightButton.Upload);
		}

		// Forecast leaves the bar on historical mode, as the tools and video do.
		if (!isHistorical)
		{
			buttons.Add(ToolbarRightButton.Forecast);
		}

		if (ShowAdvancedSettingsToggleButton)
		{
			buttons.Add(ToolbarRightButton.EnterpriseSettings);
		}

		return buttons;
	}

	// Each right hand button paired with the control that represents it.
	private IEnumerable<(ToolbarRightButton Button, FrameworkElement Element)> RightHandButtons()
	{
		yield return (ToolbarRightButton.GaleChat, galeChatToggleButton);
		yield return (ToolbarRightButton.Share, shareToggleButton);
		yield return (ToolbarRightButton.Upload, uploadToggleButton);
		yield return (ToolbarRightButton.Forecast, forecastToggleButton);
		yield return (ToolbarRightButton.EnterpriseSettings, entSettingsToggleButton);
		yield return (ToolbarRightButton.Settings, appSettingsToggleButton);
	}

	public Visibility ShowWhenBoth(bool first, bool second) => (first && second) ? Visibility.Visible : Visibility.Collapsed;

	// The control the vertical slice teaching tip should point at, if the vertical
	// slice button is on the toolbar; and on which side.
	public FrameworkElement? VerticalSliceTutorialTarget(bool areToolsOnTheBar) =>
		areToolsOnTheBar ? MapToolsBar.VerticalSliceButton : null;
	/// <summary>
	/// Top when the tools are on the bar. Otherwise Bottom, and the target is null.
	/// </summary>
	public TeachingTipPlacementMode VerticalSliceTutorialPlacement(bool areToolsOnTheBar) =>
		areToolsOnTheBar ? TeachingTipPlacementMode.Top : TeachingTipPlacementMode.Bottom;

	/// <summary>
	/// A missing or non-double resource counts as 0, so that piece takes no width in the layout.
	/// </summary>
	private static double ToolbarNumber(string key) =>
		Application.Current.Resources.TryGetValue(key, out var value) && value is double number ? number : 0;

	/// <summary>
	/// A missing or non-Thickness resource gives a zero margin.
	/// </summary>
	private static Thickness ToolbarMargin(string key) =>
		Application.Current.Resources.TryGetValue(key, out var value) && value is Thickness margin ? margin : default;

	// Shows the Layers hint bubble with the given text; it closes again on a timer.
	private void ShowLayersHint(string hintText)
	{
		DispatcherQueue.TryEnqueue(() =>
		{
			try
			{
				LayersHintTeachingTip.Subtitle = hintText;
				LayersHintTeachingTip.IsOpen = true;
				(_layersHintTimer ??= CreateLayersHintTimer()).Stop();
				_layersHintTimer.Start();
			}
			catch (Exception ex)
			{
				this.Logger?.LogError(ex, "Failed to show Layers hint bubble");
			}
		});
	}
	private DispatcherTimer CreateLayersHintTimer()
	{
		var timer = new DispatcherTimer
		{
			Interval = TimeSpan.FromSeconds(8)
		};
		timer.Tick += (_, _) =>
			{
				// Stopped so it closes the bubble once per start instead of ticking every 8
				// seconds.
				timer.Stop();
				LayersHintTeachingTip.IsOpen = false;
			};
		return timer;
	}

	public void Dispose()
	{
		WeakReferenceMessenger.Default.Unregister<ShowLayersHintMessage>(this);
		// Stopped so the bubble is not closed by a tick after disposal.
		_layersHintTimer?.Stop();
		EndActivation();
	}

	#region IView implementation

	public MainPageVM ViewModel
	{
		get => (MainPageVM)GetValue(ViewModelProperty);
		set => SetValue(ViewModelProperty, value);
	}

	private void OnViewModelHanded(MainPageVM viewModel)
	{
		this.Logger = viewModel.Logger;
		// Applying a preset tells the page (which hides the blade).
		viewModel.Presets.ClickCommand = viewModel.PresetsCommandbarClickCommand;
	}
	#endregion

	// True while the right hand labels are open, so the buttons take their full
	// width rather than the compact one.
	private bool _areLabelsOpen;

	private double _rightHandFixedWidth;

	public FrameworkElement LayerToggleButton => layerToggleButton;
	public FrameworkElement MapTypeToggleButton => mapTypeToggleButton;
	public FrameworkElement LocationFinderButton => LocationFinder;
	public FrameworkElement SearchToggleControlButton => SearchToggleButton;
	public FrameworkElement RouteCastVisibleToggleButton => RouteCastVisibleToggle;
	public FrameworkElement DualPaneToggleButton => dualPaneToggleButton;
	public FrameworkElement VideoToggleButton => videoToggleButton;
	public FrameworkElement ShareToggleButton => shareToggleButton;
	public FrameworkElement UploadToggleButton => uploadToggleButton;
	public FrameworkElement ForecastToggleButton => forecastToggleButton;
	public FrameworkElement AppSettingsToggleButton => appSettingsToggleButton;

	/// <summary>
	/// The toolbar button a banner message points at, in window coordinates; null while it is not on the bar.
	/// </summary>
	public Windows.Foundation.Rect? GetRectByAcmeFocusType(AcmeFocusType acmeFocusType)
	{
		var target = acmeFocusType switch
		{
			AcmeFocusType.toolbar_layers => LayerToggleButton,
			AcmeFocusType.toolbar_maps => MapTypeToggleButton,
			AcmeFocusType.toolbar_location => LocationFinderButton,
			AcmeFocusType.toolbar_videos => VideoToggleButton,
			AcmeFocusType.toolbar_share => ShareToggleButton,
			AcmeFocusType.toolbar_photos => UploadToggleButton,
			AcmeFocusType.toolbar_search => SearchToggleControlButton,
			AcmeFocusType.toolbar_settings => AppSettingsToggleButton,
			AcmeFocusType.toolbar_routecast => RouteCastVisibleToggleButton,
			AcmeFocusType.toolbar_dualpane => DualPaneToggleButton,
			AcmeFocusType.toolbar_forecast => ForecastToggleButton,
			_ => null,
		};
		if (target is null || target.Visibility != Visibility.Visible || target.ActualWidth <= 0) return null;
		return target.TransformToVisual(null).TransformBounds(new Windows.Foundation.Rect(0, 0, target.ActualWidth, target.ActualHeight));
	}

	public event EventHandler? FocusMightHaveChanged;

	public Visibility RouteCastVisibility
	{
		get => (Visibility)GetValue(RouteCastVisibilityProperty);
		set => SetValue(RouteCastVisibilityProperty, value);
	}

	private void PageCommandBar_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
	{

	}

	private void ExitHistorical_Click(object sender, RoutedEventArgs e) => ViewModel.TectonicSettings.ExitHistorical();

	private void OpenLabelsCommandBar_Opening(object sender, object e)
	{
		// Raised while the labels are open and set back to 0 when they close.
		RootGrid.MinHeight = 72;
		_areLabelsOpen = true;
		UpdateToolbarLayout();
	}

	private void OpenLabelsCommandBar_Closing(object sender, object e)
	{
		RootGrid.MinHeight = 0;
		_areLabelsOpen = false;
		UpdateToolbarLayout();
	}

	public bool ShowAdvancedSettingsToggleButton =>
		(ViewModel.LanviTixApp.AppConfiguration.IsEnterprise) ||
		(ViewModel.LanviTixApp.AppConfiguration.IsInHouse);
}
