using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels
{
    public class PinToggleButtonVM : ReactiveObject
    {
        private bool _isPinned;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is pinned.
        /// </summary>
        public bool IsPinned
        {
            get => _isPinned;
            // Symbol is derived from IsPinned, so it is raised too: pinned shows UnPin, unpinned
            // shows Pin.
            set => this.RaiseAndSetIfChangedAlso(ref _isPinned, value, [nameof(Symbol)]);
        }

        /// <summary>
        /// Gets the symbol to display for the IsPinned boolean.
        /// </summary>
        public Symbol Symbol => IsPinned ? Symbol.UnPin : Symbol.Pin;
    }
}
