using System;

namespace AddInCore.Services
{
    /// <summary>
    /// EventArgs for service load event.
    /// </summary>
    [Serializable]
    public sealed class ServiceLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor of ServiceLoadEventArgs.
        /// </summary>
        public ServiceLoadEventArgs()
        {
        }
    }
}
