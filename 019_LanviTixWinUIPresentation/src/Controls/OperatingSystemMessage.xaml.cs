/*
 * A WinUI user control that builds its own view model and passes three services to it through
 * dependency properties. The constructor loads the XAML, creates the view model, then calls a
 * binding helper with both the control and the view model. Each of the three properties carries a
 * two-way binding attribute and starts as null until a host sets it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls;

namespace LanviTix.WinUI.Presentation.Controls
{
    public sealed partial class OperatingSystemMessage: UserControl
    {
        public OperatingSystemMessage()
        {
            this.InitializeComponent();
            // The view model must exist before the next call, because the binding helper receives
            // it as an argument.
            ViewModel = new OperatingSystemMessageVM();
            BindHelper.BindProperties<OperatingSystemMessage, OperatingSystemMessageVM, OperatingSystemMessage, OperatingSystemMessageVM>(this, ViewModel, true, default);
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, so this control keeps the same view model
        /// instance for its whole life.
        /// </summary>
        public OperatingSystemMessageVM ViewModel { get; }

        [BindingProp(BindingMode.TwoWay)]
        public IOperatingSystemNotifier OperatingSystemNotifier
        {
            get => (IOperatingSystemNotifier)GetValue(OperatingSystemNotifierProperty);
            set => SetValue(OperatingSystemNotifierProperty, value);
        }

        /// <summary>
        /// Registered with a null default, so the getter returns null until a value is set.
        /// </summary>
        public static readonly DependencyProperty OperatingSystemNotifierProperty =
            DependencyProperty.Register(nameof(OperatingSystemNotifier), typeof(IOperatingSystemNotifier), typeof(OperatingSystemMessage), new PropertyMetadata(null));

        [BindingProp(BindingMode.TwoWay)]
        public IWinUISyncProvider WinUISyncProvider
        {
            get => (IWinUISyncProvider)GetValue(WinUISyncProviderProperty);
            set => SetValue(WinUISyncProviderProperty, value);
        }

        /// <summary>
        /// Like the notifier property, it is null until assigned.
        /// </summary>
        public static readonly DependencyProperty WinUISyncProviderProperty =
            DependencyProperty.Register(nameof(WinUISyncProvider), typeof(IWinUISyncProvider), typeof(OperatingSystemMessage), new PropertyMetadata(null));

        [BindingProp(BindingMode.TwoWay)]
        public IStringResourceObtainer StringResourceObtainer
        {
            get => (IStringResourceObtainer)GetValue(StringResourceObtainerProperty);
            set => SetValue(StringResourceObtainerProperty, value);
        }

        /// <summary>
        /// Like the other two properties, it starts as null.
        /// </summary>
        public static readonly DependencyProperty StringResourceObtainerProperty =
            DependencyProperty.Register(nameof(StringResourceObtainer), typeof(IStringResourceObtainer), typeof(OperatingSystemMessage), new PropertyMetadata(null));
    }
}
