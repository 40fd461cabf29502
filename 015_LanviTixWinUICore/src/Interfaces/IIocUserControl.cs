using System;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Interfaces;

/// <summary>
/// An interface which represents IOC based user controls which support the bootstrapping
/// of bindings.
/// </summary>
public interface IIocUserControl : IViewFor, IActivatableView, IDisposable
{
    /// <summary>
    /// Creates the view model, performs bindings.
    /// </summary>
    void Initialize();
}
