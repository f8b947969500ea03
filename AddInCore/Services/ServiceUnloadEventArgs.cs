using System;

namespace AddInCore.Services
{
    /// <summary>
    /// EventArgs for service unload event.
    /// </summary>
    [Serializable]
    public sealed class ServiceUnloadEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor of ServiceUnloadEventArgs.
        /// </summary>
        public ServiceUnloadEventArgs()
        {
        }
    }
}
