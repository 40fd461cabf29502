/*
 * A blade section that starts at ShareOptionsDefaultPage and exposes one bindable flag,
 * IsTectonicLoaded, which is backed by a dependency property.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.ShareOptionsPages;
using LanviTix.WinUI.Common.Settings.Attributes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public class ShareOptions : BladeSection
    {
        public ShareOptions()
        {
        }

        [BindingProp(BindingMode.TwoWay)]
        public bool IsTectonicLoaded
        {
            get { return (bool)GetValue(IsTectonicLoadedProperty); }
            set { SetValue(IsTectonicLoadedProperty, value); }
        }

        /// <summary>
        /// With a default of true, the flag reads as true until something sets it, and that default
        /// must stay a bool to match the registered type.
        /// </summary>
        public static readonly DependencyProperty IsTectonicLoadedProperty =
            DependencyProperty.Register(nameof(IsTectonicLoaded), typeof(bool), typeof(ShareOptions), new PropertyMetadata(true));

        public override Type GetFirstNavigationPageType()
        {
            return typeof(ShareOptionsDefaultPage);
        }
    }
}
