/*
 * Registers the MVVM page navigator and each view-model/view pair from a VMViewContainer in a
 * dependency-injection container. Each view type's factory returns the navigator's current page
 * content instead of building a new view, so resolving a view works only while the navigator shows
 * a matching page. Each view-model key is registered as transient or singleton by its service
 * type. The navigator is a singleton built from the frame container, theme changer and logger
 * resolved from the provider.
 */
using Acme.Core;
using Microsoft.Extensions.DependencyInjection;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using LanviTix.WinUI.Presentation.Enums.PageNavigation;

namespace LanviTix.WinUI.Presentation.Classes
{
    public static class ServiceCollectionExtension
    {
        public static void AddMVVMPageNavigator(this IServiceCollection serviceCollection, VMViewContainer vmViewContainer)
        {
            ExceptionEmitterHelper.CheckForNullArguments(serviceCollection, vmViewContainer);
           
            foreach (var kv in vmViewContainer.GetRelationships())
            {
                serviceCollection.AddTransient(kv.Value.ViewType, sp =>
                {
                    var mvvmNavigator = sp.GetService<IMVVMNavigator>();
                    // This is true when ViewType equals or derives from the runtime type of the
                    // current content. Null content gives false, so the factory throws.
                    if (mvvmNavigator.Content?.GetType().IsAssignableFrom(kv.Value.ViewType) ?? false)
                        return mvvmNavigator.Content;
                    throw new Exception("The navigator should be on this current page type, but it is not.");
                });
                
               // Any service type other than Transient falls through to a singleton registration.
               if(kv.Value.ServiceType == MVVMServiceType.Transient)
                    serviceCollection.AddTransient(kv.Key);
               else
                    serviceCollection.AddSingleton(kv.Key);
            }

            // Each of the three dependencies is checked when the navigator is first resolved, and
            // a missing one throws there.
            serviceCollection.AddSingleton<IMVVMNavigator, MVVMPageNavigator>(sp =>
            {
                var frameContainer = sp.GetService<IFrameContainer>();
                ExceptionEmitterHelper.ThrowWhenNull(frameContainer, "");
                var themeChanger = sp.GetService<IThemeChanger>();
                ExceptionEmitterHelper.ThrowWhenNull(themeChanger, "");
                var logger = sp.GetService<ILanviTixLogger>();
                ExceptionEmitterHelper.ThrowWhenNull(logger, "");
                return new MVVMPageNavigator(frameContainer, vmViewContainer, sp, themeChanger, logger);
            });
        }
        /// <summary>
        /// This registers the IThemeChanger that the navigator factory above requires, so it must
        /// be called on the same collection.
        /// </summary>
        public static void AddThemeChanger(this ServiceCollection serviceCollection)
        {
            serviceCollection.AddSingleton<IThemeChanger, DefaultThemeChanger>();
        }
    }
}
