using System;

namespace AddInCore.Services
{
    /// <summary>
    /// Event data for a service's error notification.
    /// </summary>
    [Serializable]
    public sealed class ServiceErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceErrorEventArgs"/> class.
        /// </summary>
        public ServiceErrorEventArgs()
        {
        }
    }
}
