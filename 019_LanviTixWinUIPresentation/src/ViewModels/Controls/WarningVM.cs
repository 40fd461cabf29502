/*
 * Holds one warning text, raising change notification whenever the value differs.
 */
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public partial class WarningVM : ReactiveObject
    {
        private string _Text;
        public string Text
        {
            get => _Text;
            set => this.RaiseAndSetIfChanged(ref _Text, value);
        }
    }
}
