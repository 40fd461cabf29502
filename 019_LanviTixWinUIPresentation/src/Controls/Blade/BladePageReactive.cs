/*
 * Overrides the binding step so that only view models deriving from BladePageVMReactive are bound
 * to the page's properties. OnBladePageLoaded still runs for every view model.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public abstract class BladePageReactive<T> : BladePage<T> where T : class, IBladePageVM
    {
        protected override void BindProperties(IBladePageVM vm)
        {
            if(vm is BladePageVMReactive vmTarget1)
            {
                BindHelper.BindProperties(this, vmTarget1);
            }
            vm.OnBladePageLoaded();
        }
    }
}
