using System;
using Microsoft.Extensions.DependencyInjection;

namespace LanviTix.WinUI.Presentation.Framework;

/// <summary>
/// Constructs view models through the dependency container so that their constructor dependencies are injected.
/// </summary>
public sealed class ViewModelFactory : IViewModelFactory
{
    private readonly IServiceProvider _services;

    public ViewModelFactory(IServiceProvider services) => _services = services;

    /// <summary>
    /// Arguments not resolvable from the container are matched to constructor parameters by type; a
    /// missing service throws at creation.
    /// </summary>
    public object Create(Type viewModelType, params object?[] arguments) => ActivatorUtilities.CreateInstance(_services, viewModelType, arguments);
}
