#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls
{
    public sealed partial class ConfigToggleButton : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public ConfigToggleButton()
        {
            this.InitializeComponent();
            this.TextBlockStyle = LanviTix.WinUI.Common.Helpers.ResourceHelper.GetResource<Microsoft.UI.Xaml.Style>(this, "LanviTixTitle3TextBlockStyle");
            this.ViewModel = new LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM(this.Button1);
            LanviTix.WinUI.Common.Helpers.BindHelper.BindProperties<ConfigToggleButton, LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM, ConfigToggleButton, LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM>(this, this.ViewModel, true, LanviTix.WinUI.Common.Helpers.BindHelperInitValueType.DepObjToVm);

            this.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Automation.AutomationProperties.AutomationIdProperty,
                new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((_, _) => this.ApplyAutomationIds()));
        }

        private void ApplyAutomationIds()
        {
            string baseId = global::Microsoft.UI.Xaml.Automation.AutomationProperties.GetAutomationId(this);
            if (!string.IsNullOrEmpty(baseId))
            {
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(this.InnerToggle, baseId);
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(this.Button1, baseId + ".Config");
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public string Text
        {
            get
            {
                return (string)this.GetValue(TextProperty);
            }
            set
            {
                this.SetValue(TextProperty, value);
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::System.Windows.Input.ICommand ConfigCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(ConfigCommandProperty);
            }
            set
            {
                this.SetValue(ConfigCommandProperty, value);
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public object ConfigCommandParameter
        {
            get
            {
                return (object)this.GetValue(ConfigCommandParameterProperty);
            }
            set
            {
                this.SetValue(ConfigCommandParameterProperty, value);
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::System.Boolean IsOn
        {
            get
            {
                return (global::System.Boolean)this.GetValue(IsOnProperty);
            }
            set
            {
                this.SetValue(IsOnProperty, value);
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::Microsoft.UI.Xaml.Visibility IsOnVisibility
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Visibility)this.GetValue(IsOnVisibilityProperty);
            }
            set
            {
                this.SetValue(IsOnVisibilityProperty, value);
            }
        }

        public global::System.Boolean IsOnEnabled
        {
            get
            {
                return (global::System.Boolean)this.GetValue(IsOnEnabledProperty);
            }
            set
            {
                this.SetValue(IsOnEnabledProperty, value);
            }
        }

        public LanviTix.WinUI.Presentation.ViewModels.Controls.ConfigToggleButtonVM ViewModel { get; }

        public object DownContent
        {
            get
            {
                return (object)this.GetValue(DownContentProperty);
            }
            set
            {
                this.SetValue(DownContentProperty, value);
            }
        }

        private void Button_Tapped(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        public global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase ConfigFlyout
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)this.GetValue(ConfigFlyoutProperty);
            }
            set
            {
                this.SetValue(ConfigFlyoutProperty, value);
            }
        }

        public static void ConfigFlyoutPropertyChangedCallback(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            if (d is ConfigToggleButton configToggleButton)
            {
                configToggleButton.ViewModel.HasConfigFlyout = configToggleButton.ConfigFlyout != null;
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::System.Nullable<Microsoft.UI.Xaml.Controls.Symbol> Symbol
        {
            get
            {
                return (global::System.Nullable<Microsoft.UI.Xaml.Controls.Symbol>)this.GetValue(SymbolProperty);
            }
            set
            {
                this.SetValue(SymbolProperty, value);
            }
        }

        [LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::Microsoft.UI.Xaml.Style TextBlockStyle
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Style)this.GetValue(TextBlockStyleProperty);
            }
            set
            {
                this.SetValue(TextBlockStyleProperty, value);
            }
        }

        public string MiddleText
        {
            get
            {
                return (string)this.GetValue(MiddleTextProperty);
            }
            set
            {
                this.SetValue(MiddleTextProperty, value);
            }
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConfigCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ConfigCommand),
            typeof(global::System.Windows.Input.ICommand),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConfigCommandParameterProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ConfigCommandParameter),
            typeof(object),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsOnProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(IsOn),
            typeof(bool),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(false)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsOnVisibilityProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(IsOnVisibility),
            typeof(global::Microsoft.UI.Xaml.Visibility),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(global::Microsoft.UI.Xaml.Visibility.Visible)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsOnEnabledProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(IsOnEnabled),
            typeof(global::System.Boolean),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(true)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DownContentProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(DownContent),
            typeof(object),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConfigFlyoutProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ConfigFlyout),
            typeof(global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null, new global::Microsoft.UI.Xaml.PropertyChangedCallback((d, e) => ConfigFlyoutPropertyChangedCallback(d, e)))
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SymbolProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(Symbol),
            typeof(global::System.Nullable<Microsoft.UI.Xaml.Controls.Symbol>),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TextBlockStyleProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(TextBlockStyle),
            typeof(global::Microsoft.UI.Xaml.Style),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MiddleTextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(MiddleText),
            typeof(string),
            typeof(global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );
    }
}


#pragma warning restore 1591
