/*
 * An internal blade section that returns null instead of a first navigation page type.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using System;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    internal class StandaloneBladeSection : BladeSection
    {
        public StandaloneBladeSection()
        {
        }

        public override Type GetFirstNavigationPageType()
        {
            return null;
        }
    }
}
