using Acme.Core;
using Microsoft.Extensions.Logging;
using System;

namespace LanviTix.WinUI.Core.Interfaces
{
    /// <summary>
    /// Each instance gets a new Guid when it is constructed, which distinguishes instances of the
    /// same type.
    /// </summary>
    public class InstanceGuidProvider : IInstanceGuid
    {


        public Guid InstanceGuid => _instanceGuid;

        /// <summary>
        /// Returns the class name and the guid of the instance.
        /// This is useful for logging and debugging purposes.
        /// </summary>
        public string InstanceDetails => $"{GetType().Name} InstanceGuid: {_instanceGuid}";

        protected Guid _instanceGuid = Guid.NewGuid();
    }
}
