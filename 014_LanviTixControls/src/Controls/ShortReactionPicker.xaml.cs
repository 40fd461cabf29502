
/*
 * Hosts a reaction picker whose clicks are raised by a view model created with the control, so
 * ReactionOptionClicked subscribers attach straight to that view model's event.
 */
using Microsoft.UI.Xaml.Controls;

using LanviTix.Controls.ViewModels.Controls;
using LanviTix.WinUI.Common.Helpers;

using Windows.UI.Text;

namespace LanviTix.Controls.Controls;

public sealed partial class ShortReactionPicker : UserControl
{
	public event EventHandler<string> ReactionOptionClicked
	{
		add => ViewModel.ReactionOptionClicked += value;
		remove => ViewModel.ReactionOptionClicked -= value;
	}

	public ShortReactionPickerVM ViewModel { get; }

    public ShortReactionPicker()
    {
		// Set before InitializeComponent, so ViewModel is never null while the XAML content loads.
		ViewModel = new ShortReactionPickerVM(this);
		InitializeComponent();

		BindHelper.BindProperties(this, ViewModel);
	}

}
