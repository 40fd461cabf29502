namespace LanviTix.WinUI.Common.Helpers;

/// <summary>
/// Chooses which side, if any, supplies the starting value when a binding is set up.
/// </summary>
public enum BindHelperInitValueType
{
    /// <summary>
    /// Means to not set the initial value of either dependency object.
    /// </summary>
    None,
    /// <summary>
    /// Stands for Dependency Object To ViewModel
    /// </summary>
    DepObjToVm,
    /// <summary>
    /// Stands for ViewModel to Dependency Object
    /// </summary>
    VmToDepObj
}
