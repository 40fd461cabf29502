/*
 * Collects view-model-to-view registrations through chained Add calls and hands them to the
 * navigator as a read-only dictionary keyed by view model type.
 */
using System;
using System.Collections.Generic;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Enums.PageNavigation;
using System.Collections.ObjectModel;

namespace LanviTix.WinUI.Presentation.Classes.PageNavigation
{
    public class VMViewContainer
    {
        private readonly Dictionary<Type, MVVMRelationInfo> relationships = new Dictionary<Type, MVVMRelationInfo>();

        public VMViewContainer Add<TViewModel, TView>(bool externalViewModelAssignment = false, MVVMServiceType serviceType = MVVMServiceType.Singleton)
            where TView : IView<TViewModel>
        {
            // Registering the same view model again overwrites its earlier entry instead of
            // throwing.
            relationships[typeof(TViewModel)] = new MVVMRelationInfo()
            {
                ViewType = typeof(TView),
                ServiceType = serviceType,
                ExternalViewModelAssignment = externalViewModelAssignment,
            };

            return this;
        }

        public IReadOnlyDictionary<Type, MVVMRelationInfo> GetRelationships()
        {
            // The wrapper is a live view over the dictionary, not a copy, so later Add calls
            // appear in it.
            return new ReadOnlyDictionary<Type, MVVMRelationInfo>(this.relationships);
        }
    }
}
