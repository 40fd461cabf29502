/*
 * Supplies the page object for a blade layer page: it loads its XAML markup on construction and
 * exposes the base page's view model under its specific type for the markup to bind to.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Windows.Storage;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class MesoscaleDiscussionsPage : BladePage
    {
        /// <summary>
        /// An explicit cast, so a view model of any other type throws InvalidCastException, while a
        /// null PageViewModel returns null.
        /// </summary>
        public MesoscaleDiscussionsPageVM ViewModel => (MesoscaleDiscussionsPageVM)PageViewModel;
        public MesoscaleDiscussionsPage()
        {
            // Builds the element tree declared in the markup; named elements are not set until
            // this runs.
            this.InitializeComponent();
        }
    }
}
