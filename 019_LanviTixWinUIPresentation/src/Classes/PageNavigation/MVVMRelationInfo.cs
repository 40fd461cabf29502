/*
 * Holds how one view model type maps to its view: the view type, the service lifetime and whether
 * the view sets its own view model. Equality is by value over these three properties.
 */
using System;
using LanviTix.WinUI.Presentation.Enums.PageNavigation;

namespace LanviTix.WinUI.Presentation.Classes.PageNavigation
{
    public class MVVMRelationInfo
    {
        public required Type ViewType { get; set; }
        public MVVMServiceType ServiceType { get; set; }

        public required bool ExternalViewModelAssignment { get; set; }

        public override bool Equals(object? obj)
        {
            // The exact runtime types must match, so an instance of a derived class never equals a
            // base instance.
            if (obj?.GetType() == this.GetType() && obj is MVVMRelationInfo mvvmRelationInfo)
            {
                return mvvmRelationInfo.ViewType == ViewType
                    && mvvmRelationInfo.ServiceType == ServiceType
                    && mvvmRelationInfo.ExternalViewModelAssignment == ExternalViewModelAssignment;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ViewType, ServiceType, ExternalViewModelAssignment);
        }
    }
}
