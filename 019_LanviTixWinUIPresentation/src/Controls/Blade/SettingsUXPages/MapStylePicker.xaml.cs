/*
 * A map-style picker that turns an integer SelectedType and a list of options into a displayed
 * title and image, and keeps the grid's highlighted item in step. Changing Options or SelectedType
 * recomputes these values through RefreshFace. Picking an unlocked option in the grid writes its
 * TypeValue back to SelectedType and closes the flyout. Picking a locked option restores the
 * previous selection.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class MapStylePicker : UserControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(string), typeof(MapStylePicker), new PropertyMetadata(string.Empty));
        /// <summary>
        /// Options and SelectedType share one callback, so the face is recomputed whichever of them
        /// changes, in any order of binding.
        /// </summary>
        public static readonly DependencyProperty OptionsProperty = DependencyProperty.Register(nameof(Options), typeof(IReadOnlyList<MapStyleOption>), typeof(MapStylePicker), new PropertyMetadata(null, OnSelectionSourceChanged));
        public static readonly DependencyProperty SelectedTypeProperty = DependencyProperty.Register(nameof(SelectedType), typeof(int), typeof(MapStylePicker), new PropertyMetadata(0, OnSelectionSourceChanged));
        public static readonly DependencyProperty SelectedTitleProperty = DependencyProperty.Register(nameof(SelectedTitle), typeof(string), typeof(MapStylePicker), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty SelectedImageProperty = DependencyProperty.Register(nameof(SelectedImage), typeof(ImageSource), typeof(MapStylePicker), new PropertyMetadata(null));

        public MapStylePicker() { InitializeComponent(); }

        public string Header { get => (string)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

        public IReadOnlyList<MapStyleOption> Options { get => (IReadOnlyList<MapStyleOption>)GetValue(OptionsProperty); set => SetValue(OptionsProperty, value); }

        public int SelectedType
        {
            get => (int)GetValue(SelectedTypeProperty); 
            set => SetValue(SelectedTypeProperty, value);
        }

        public string SelectedTitle
        {
            get => (string)GetValue(SelectedTitleProperty);
            private set => SetValue(SelectedTitleProperty, value);
        }

        public ImageSource? SelectedImage
        {
            get => (ImageSource?)GetValue(SelectedImageProperty);
            private set => SetValue(SelectedImageProperty, value);
        }

        private static void OnSelectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (MapStylePicker)d;
            control.RefreshFace();
        }

        private void RefreshFace()
        {
            // A null Options list or no matching TypeValue leaves selected null. For example,
            // SelectedType 2 with options typed 0 and 1 gives an empty title, a null image and a
            // cleared grid selection.
            var selected = Options?.FirstOrDefault(o => o.TypeValue == SelectedType);
            SelectedTitle = selected?.Title ?? string.Empty;
            SelectedImage = selected?.Image;

            // Reflect the current selection in the grid when the surface opens
            // (or when an external binding updates it).
            if (!ReferenceEquals(OptionsGrid.SelectedItem, selected))
            {
                // The reference check skips assigning an item the grid already holds. A real
                // change goes through the grid's selection, which can re-enter
                // OnOptionSelectionChanged with the option whose TypeValue already equals
                // SelectedType.
                OptionsGrid.SelectedItem = selected;
            }
        }

        private void OnOptionSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, such as one from RefreshFace finding no match, is ignored.
            if (OptionsGrid.SelectedItem is not MapStyleOption option) return;

            if (option.IsLocked)
            {
                // Locked styles are inert: bounce the keyboard/focus selection back.
                RefreshFace();
                // RefreshFace puts back the option matching SelectedType, so the locked item never
                // stays selected and SelectedType is never written.
                return;
            }

            if (option.TypeValue != SelectedType)
            {
                // This runs RefreshFace through the property callback. The grid already holds this
                // option, so its selection is not reassigned.
                SelectedType = option.TypeValue;
            }

            OptionsFlyout.Hide();
        }
    }
}
