/*
 * When the view model reports suggested handles, the page scrolls the suggestions panel into view,
 * waits 2.2 seconds, then scrolls back to the handle text box and focuses it. One cancellation
 * source is shared, so a newer report, unloading the page or clicking a suggestion stops a running
 * sequence.
 */
#nullable disable
namespace LanviTix.WinUI.Presentation.Controls.Video;

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public sealed partial class LiveVideoChatProvisionRegStep2Page : BladePage
{
	/// <summary>
	/// Holds only the newest sequence's source; it is null while no sequence runs.
	/// </summary>
	private CancellationTokenSource suggestionsAnimationCancellation;

	public LiveVideoChatProvisionRegStep2PageVM ViewModel => (LiveVideoChatProvisionRegStep2PageVM)PageViewModel;

	public LiveVideoChatProvisionRegStep2Page()
	{
		this.InitializeComponent();
		this.Unloaded += (_, _) => this.suggestionsAnimationCancellation?.Cancel();
	}

	protected override void OnViewModelCreated()
	{
		var pageViewModel = this.ViewModel;

		base.OnViewModelCreated();

		pageViewModel.SuggestedHandlesReceived += this.OnSuggestedHandlesReceived;
	}

	private async void OnSuggestedHandlesReceived(object sender, EventArgs e)
	{
		this.suggestionsAnimationCancellation?.Cancel();
		var cancellation = new CancellationTokenSource();
		this.suggestionsAnimationCancellation = cancellation;

		try
		{
			// Resumes after this handler returns, so the layout update below runs after the
			// caller's own work.
			await Task.Yield();

			if (cancellation.IsCancellationRequested || !this.IsLoaded)
				return;

			this.SuggestedHandlesPanel.UpdateLayout();
			this.SuggestedHandlesPanel.StartBringIntoView(new BringIntoViewOptions
			{
				AnimationDesired = true,
				VerticalAlignmentRatio = 1,
			});

			// On cancellation this throws OperationCanceledException, which is swallowed below, so
			// the text box is neither scrolled to nor focused.
			await Task.Delay(2200, cancellation.Token);

			this.SocialHandleTextBox.StartBringIntoView(new BringIntoViewOptions
			{
				AnimationDesired = true,
				VerticalAlignmentRatio = 0,
			});
			_ = this.SocialHandleTextBox.Focus(FocusState.Programmatic);
		}
		catch (OperationCanceledException)
		{
		}
		finally
		{
			// A newer sequence may already own the field, so it is cleared only if it still holds
			// this one.
			if (ReferenceEquals(this.suggestionsAnimationCancellation, cancellation))
				this.suggestionsAnimationCancellation = null;

			cancellation.Dispose();
		}
	}

	private void SuggestedHandle_Click(object sender, RoutedEventArgs e)
	{
		if (sender is Button { Content: string handle })
		{
			var viewModel = this.ViewModel;
			if (viewModel is not null && !viewModel.IsExistingHandle)
			{
				// Stops a pending scroll-back so focus does not jump away after the pick.
				this.suggestionsAnimationCancellation?.Cancel();
				viewModel.SocialHandle = handle;
			}
		}
	}
}
