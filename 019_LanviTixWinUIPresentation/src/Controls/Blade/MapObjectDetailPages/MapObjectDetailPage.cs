/*
 * Abstract base for blade pages that show details of a map object, holding the shown model and a
 * zoom suggester as dependency properties. When the view model arguments are built, a model
 * already set on the page wins and the navigation parameter is only a fallback.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Data;
    using LanviTix.WinUI.Common.Settings;
    using LanviTix.WinUI.Common.Settings.Attributes;
    using TectonicWinUI.Interfaces;

    public abstract class MapObjectDetailPage : BladePage
    {
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(object), typeof(MapObjectDetailPage), new PropertyMetadata(null));

        public static readonly DependencyProperty MapZoomSuggesterProperty =
            DependencyProperty.Register("MapZoomSuggester", typeof(IMapZoomSuggester), typeof(MapObjectDetailPage), new PropertyMetadata(null));

        protected internal override object[] ViewModelArguments(object navigationParameter)
        {
            // A Model set beforehand is kept, and the navigation parameter is used only when Model
            // is still null.
            this.Model ??= navigationParameter;
            // Throws when both were null, so the view model never receives a null model.
            ArgumentNullException.ThrowIfNull(this.Model);

            // The model is the only view model argument.
            return new object[]
            {
                this.Model,
            };
        }

        public object Model
        {
            get => this.GetValue(ModelProperty);
            set => this.SetValue(ModelProperty, value);
        }

        [BindingProp(BindingMode.TwoWay)]
        public IMapZoomSuggester MapZoomSuggester
        {
            get => (IMapZoomSuggester)this.GetValue(MapZoomSuggesterProperty);
            set => this.SetValue(MapZoomSuggesterProperty, value);
        }
    }
}
