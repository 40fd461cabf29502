/*
 * Builds six fixed quick-reaction buttons, each with localized accessible names and one shared
 * click callback. It lists them in ButtonVMList in display order. Clicks are re-raised through
 * ReactionOptionClicked with viewOwner as the sender.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.Controls.ViewModels.Controls.ShortReactionPicker;
using LanviTix.Languages;
using System;
using System.Collections.ObjectModel;

namespace LanviTix.Controls.ViewModels.Controls
{
	public partial class ShortReactionPickerVM : ObservableObject
	{
		private SRPButtonVM? likeButtonVM;
		private SRPButtonVM? heartButtonVM;
		private SRPButtonVM? laughButtonVM;
		private SRPButtonVM? fireButtonVM;
		private SRPButtonVM? sadButtonVM;
		private SRPButtonVM? surprisedButtonVM;
		/// <summary>
		/// Passed as the sender of ReactionOptionClicked instead of this view model, and may be
		/// null.
		/// </summary>
		private readonly object? viewOwner;
		[ObservableProperty]
		private ObservableCollection<SRPButtonVM>? buttonVMList;

		public ShortReactionPickerVM(object? viewOwner)
		{
			this.viewOwner = viewOwner;
			// Must run before the list below is built. Otherwise the null-forgiven fields would
			// enter the list as null entries.
			GenerateOptions();
			// This order is the order in which the buttons appear.
			ButtonVMList = [
				likeButtonVM!,
				heartButtonVM!,
				laughButtonVM!,
				fireButtonVM!,
				sadButtonVM!,
				surprisedButtonVM!,
			];
		}

		private void GenerateOptions()
		{
			// Content and Tag are identical for every button, and Tag is the string reported on
			// click.
			likeButtonVM = new SRPButtonVM()
			{
				Content = "👍",
				Tag = "👍",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionThumbsUp,
				ReactionAction = OnReactionOptionClicked,
			};
			heartButtonVM = new SRPButtonVM()
			{
				Content = "❤\uFE0F",
				Tag = "❤\uFE0F",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionHeart,
				ReactionAction = OnReactionOptionClicked,
			};
			laughButtonVM = new SRPButtonVM()
			{
				Content = "😂",
				Tag = "😂",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionLaughing,
				ReactionAction = OnReactionOptionClicked,

			};
			fireButtonVM = new SRPButtonVM()
			{
				Content = "🔥",
				Tag = "🔥",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionFire,
				ReactionAction = OnReactionOptionClicked,
			};
			sadButtonVM = new SRPButtonVM()
			{
				Content = "😢",
				Tag = "😢",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionSad,
				ReactionAction = OnReactionOptionClicked,
			};
			surprisedButtonVM = new SRPButtonVM()
			{
				Content = "😮",
				Tag = "😮",
				AutomationPropertiesName = Localized.Chat.Provision.ReactionSurprised,
				ReactionAction = OnReactionOptionClicked,
			};
		}

		public event EventHandler<string>? ReactionOptionClicked;
		public void OnReactionOptionClicked(string reaction)
		{
			// Forwards the button's tag unchanged. Nothing is raised if no one has subscribed.
			ReactionOptionClicked?.Invoke(viewOwner, reaction);
		}
	}
}
