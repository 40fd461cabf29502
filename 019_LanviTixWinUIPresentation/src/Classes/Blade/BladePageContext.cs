using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.Classes.Blade
{
    /// <summary>
    /// What a blade's own page and view model get from the blade: its frame container,
    /// its pinner and its title container.
    /// </summary>
    public sealed record BladePageContext(IFrameContainer FrameContainer, IPinner Pinner, ITitleContainer TitleContainer)
    {
    }

    /// <summary>
    /// Builds constructor arguments for blade view models and checks by reflection
    /// whether their constructors can be satisfied.
    /// </summary>
    public static class BladeViewModelFactory
    {
        /// <summary>
        /// The explicitly supplied arguments that a constructor of the view model takes,
        /// followed by the blade context when a constructor takes one.
        /// </summary>
        public static object[] Arguments(Type viewModelType, BladePageContext context, params object[] explicitArguments)
        {
            // Parameter types are pooled across every public constructor, so an argument is kept
            // if any one constructor takes its type, not only if one constructor takes them all.
            var parameterTypes = viewModelType
                .GetConstructors().SelectMany(c => c.GetParameters()).Select(p => p.ParameterType)
                .ToList();
            // Order of the supplied arguments is kept and unmatched ones are dropped silently;
            // with no matching arguments and no context parameter the result is empty.
            var arguments = explicitArguments.Where(argument =>
                parameterTypes.Any(type => type.IsInstanceOfType(argument))).ToArray();
            // The context always goes last, so a constructor that takes it must declare it after
            // its explicit parameters.
            return parameterTypes.Contains(typeof(BladePageContext))
                ? [.. arguments, context]
                : arguments;
        }

        /// <summary>
        /// The view model types of the blade pages in one assembly that leave
        /// ViewModelArguments to <see cref="BladePage"/>, i.e. whose view models the container builds.
        /// </summary>
        public static IReadOnlyList<Type> ContainerBuiltViewModelTypes(Assembly assembly)
        {
            Type[] types;
            try
            {
                // GetTypes throws when any type in the assembly fails to load; the types that did
                // load are still scanned below.
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException reflectionTypeLoadException)
            {
                // Types holds null entries for the ones that failed, which OfType drops.
                types = reflectionTypeLoadException.Types.OfType<Type>().ToArray();
            }

            var viewModelTypes = new List<Type>();
            foreach (var type in types.Where(t => t is not null && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters))
            {
                if (!typeof(BladePage).IsAssignableFrom(type))
                    continue;
                // Only the overload taking a single object parameter is considered, public or not.
                var bindingMethod = type.GetMethod(
                    "ViewModelArguments",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    [typeof(object)]);
                // A page that overrides ViewModelArguments builds its own view model and is
                // skipped; only pages that leave it to BladePage remain.
                if (bindingMethod?.DeclaringType != typeof(BladePage))
                    continue;
                viewModelTypes.Add(BladePage.ViewModelTypeOf(type));
            }
            // Two pages sharing a view model type would report it twice without Distinct.
            return viewModelTypes.Distinct().ToList();
        }

        /// <summary>
        /// The view model types none of whose public constructors can be satisfied by the blade
        /// context, the explicit types, registered services or default values, each with the
        /// missing parameter types of its closest constructor.
        /// </summary>
        public static IReadOnlyList<string> FindUnresolvable(
            Microsoft.Extensions.DependencyInjection.IServiceProviderIsService isService,
            IEnumerable<Type> viewModelTypes, params Type[] explicitTypes)
        {
            var explicitList = explicitTypes.ToList();
            var unresolvable = new List<string>();
            foreach (var viewModelType in viewModelTypes)
            {
                var constructors = viewModelType.GetConstructors();
                var name = viewModelType.Name;
                // A view model is fine when at least one constructor has every parameter covered;
                // a parameter with a default value counts as covered even when nothing is
                // registered for it.
                if (constructors.Any(c => c.GetParameters().All(p =>
                        p.ParameterType == typeof(BladePageContext) ||
                        explicitList.Any(e => p.ParameterType.IsAssignableFrom(e)) ||
                        isService.IsService(p.ParameterType) || p.HasDefaultValue)))
                    continue;
                // For the report, the constructor with the fewest uncovered parameters is picked;
                // with no public constructors the sequence is empty and best is null.
                var best = constructors.Select(c => c.GetParameters()
                        .Where(p => p.ParameterType != typeof(BladePageContext) &&
                            !explicitList.Any(e => p.ParameterType.IsAssignableFrom(e)) &&
                            !(isService.IsService(p.ParameterType) || p.HasDefaultValue))
                        .Select(p => p.ParameterType.Name).ToList())
                    .OrderBy(missing => missing.Count).FirstOrDefault();
                unresolvable.Add(best is null
                    ? $"{name}: no public constructor"
                    : $"{name}: nothing registered for {string.Join(", ", best)}");
            }
            return unresolvable;
        }
    }
}
