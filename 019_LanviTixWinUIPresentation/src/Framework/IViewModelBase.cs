namespace LanviTix.WinUI.Presentation.Framework
{
    /// <summary>
    /// View model that ViewBase&lt;T&gt; and UserControlBase&lt;T&gt; activate when their view loads.
    /// </summary>
    public interface IViewModelBase
    {
        void HandleActivation();
    }
}
