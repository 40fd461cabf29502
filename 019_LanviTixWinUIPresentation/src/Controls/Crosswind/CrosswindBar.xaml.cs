/*
 * Connects the crosswind bar's sizing and pointer input to its view model. Size changes recompute
 * the width available to the bar and pass it, along with the bar panel's measured size, to the
 * view model. Mouse and pen hover shows the size slider and leaving asks for it to be hidden soon,
 * while touch toggles it by tapping instead. ViewModel must be assigned before any of these events
 * fire.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind;

namespace LanviTix.WinUI.Presentation.Controls.Crosswind;

public sealed partial class CrosswindBar
{
	private const double EdgeGutterPixels = 12;

	public CrosswindBar()
	{
		InitializeComponent();
		SizeChanged += (_, _) => PushSizeMetrics();
		// Passing true makes the handler run even when a child, such as the slider, has already
		// marked the event handled.
		SizeRoot.AddHandler(PointerReleasedEvent, new PointerEventHandler(OnRootPointerReleasedOrCaptureLost), true);
		SizeRoot.AddHandler(PointerCaptureLostEvent, new PointerEventHandler(OnRootPointerReleasedOrCaptureLost), true);
	}

	public CrosswindBarVM ViewModel { get; set; } = null!;

	private void OnBarPanelSizeChanged(object sender, SizeChangedEventArgs e)
	{
		PushSizeMetrics();
	}

	private void PushSizeMetrics()
	{
		// Before the control has a XamlRoot the width is 0, so only the control's own width limits
		// the bar.
		double windowWidth = XamlRoot?.Size.Width ?? 0;
		double scaledRoomForTheBar = windowWidth - 405 - 24;
		double capacity = ActualWidth - EdgeGutterPixels;
		// For example, a 1000 wide window gives 571, and a control 600 wide gives 588, so 571 is
		// passed.
		double available = windowWidth <= 0 ? capacity : Math.Min(scaledRoomForTheBar, capacity);
		ViewModel.UpdateSizeMetrics(BarPanel.ActualWidth, BarPanel.ActualHeight, available);
	}

	private void OnRootPointerEntered(object sender, PointerRoutedEventArgs e)
	{
		if (e.Pointer.PointerDeviceType != Microsoft.UI.Input.PointerDeviceType.Touch)
			ViewModel.ShowSizeSlider();
	}

	private void OnRootPointerExited(object sender, PointerRoutedEventArgs e)
	{
		if (e.Pointer.PointerDeviceType == Microsoft.UI.Input.PointerDeviceType.Touch)
			return;
		// A pressed pointer, as when dragging the slider, keeps it open; the release handler
		// rechecks the position afterwards.
		if (e.Pointer.IsInContact)
			return;
		ViewModel.HideSizeSliderSoon();
	}

	private void OnRootPointerReleasedOrCaptureLost(object sender, PointerRoutedEventArgs e)
	{
		if (e.Pointer.PointerDeviceType == Microsoft.UI.Input.PointerDeviceType.Touch)
			return;
		var point = e.GetCurrentPoint(SizeRoot).Position;
		// The check uses SizeRoot coordinates, so inside means between 0 and its actual size.
		bool stillInside = point.X >= 0 && point.Y >= 0 && point.X <= SizeRoot.ActualWidth && point.Y <= SizeRoot.ActualHeight;
		if (!stillInside)
			ViewModel.HideSizeSliderSoon();
	}

	private void OnBarTapped(object sender, TappedRoutedEventArgs e)
	{
		// Only touch toggles here, because mouse and pen already use hover.
		if (e.PointerDeviceType == Microsoft.UI.Input.PointerDeviceType.Touch)
			ViewModel.ToggleSizeSliderByTouch();
	}

	private void OnProblemButtonTapped(object sender, TappedRoutedEventArgs e)
	{
		// Don't toggle T/W size controls when opening settings.
		e.Handled = true;
	}

	private void OnSizeSliderValueChanged(object sender, global::Microsoft.UI.Xaml.Controls.Primitives.RangeBaseValueChangedEventArgs e)
	{
		ViewModel.NoteSizeSliderUsed();
	}
}
