/*
 * Wraps content with error parts from its template and shows or hides them based on two
 * properties. The change callbacks of both properties and OnApplyTemplate all call
 * UpdateErrorParts, which sets the visibility of the ErrorOutline and ErrorMessagePanel parts and
 * skips any part that the template lacks.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Resources.Controls
{
    public sealed class ValidatedField : ContentControl
    {
        // The default style with the error parts is in Themes/Generic.xaml.
        public ValidatedField() => DefaultStyleKey = typeof(ValidatedField);

        /// <summary>
        /// Changes made before the template is applied find no parts, so they have no effect until
        /// OnApplyTemplate reapplies the state.
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty =
            DependencyProperty.Register(
                nameof(ErrorMessage),
                typeof(string),
                typeof(ValidatedField),
                new PropertyMetadata(
                    null,
                    (d, _) =>
                    {
                        ((ValidatedField)d).UpdateErrorParts();
                    }));

        public string ErrorMessage
        {
            get => (string)GetValue(ErrorMessageProperty);
            set => SetValue(ErrorMessageProperty, value);
        }

        public static readonly DependencyProperty IsInvalidProperty =
            DependencyProperty.Register(
                nameof(IsInvalid),
                typeof(bool),
                typeof(ValidatedField),
                new PropertyMetadata(
                    false,
                    (d, _) =>
                    {
                        ((ValidatedField)d).UpdateErrorParts();
                    }));

        public bool IsInvalid
        {
            get => (bool)GetValue(IsInvalidProperty);
            set => SetValue(IsInvalidProperty, value);
        }

        /// <summary>
        /// A null, empty or whitespace-only message counts as no message.
        /// </summary>
        private bool HasMessage =>
            !string.IsNullOrWhiteSpace(ErrorMessage);

        private UIElement _errorOutline;
        private UIElement _errorMessagePanel;

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _errorOutline =
                GetTemplateChild("ErrorOutline") as UIElement;

            _errorMessagePanel =
                GetTemplateChild("ErrorMessagePanel") as UIElement;

            UpdateErrorParts();
        }

        private void UpdateErrorParts()
        {
            // A message alone also shows the outline. With IsInvalid true and ErrorMessage null,
            // only the outline shows.
            if (_errorOutline is not null)
            {
                _errorOutline.Visibility =
                    IsInvalid || HasMessage
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }

            // The panel depends only on the message, so with IsInvalid false and ErrorMessage set
            // to spaces, both parts collapse.
            if (_errorMessagePanel is not null)
            {
                _errorMessagePanel.Visibility =
                    HasMessage
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }
    }
}
