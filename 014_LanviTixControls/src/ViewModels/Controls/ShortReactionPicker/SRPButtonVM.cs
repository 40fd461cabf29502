/*
 * Holds one quick-reaction button's display text, tag and accessible name. The generated
 * ReactCommand passes the tag to the owner's callback.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Threading.Tasks;

namespace LanviTix.Controls.ViewModels.Controls.ShortReactionPicker
{
	public partial class SRPButtonVM : ObservableObject
	{
		public string? Content { get; internal set; }
		public string? Tag { get; internal set; }
		public string? AutomationPropertiesName { get; internal set; }

		public Action<string>? ReactionAction { get; internal set; }

		[RelayCommand]
		public async Task ReactAsync()
		{
			// The tag, not the display content, is what gets reported.
			ReactionAction?.Invoke(Tag!);
		}
	}
}
