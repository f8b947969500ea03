using System;

namespace AddInCore.Services
{
    /// <summary>
    /// Defines a contract for a service which binds with a service provider, define a lifetime behavior
    /// of a service, and supports some addition notification handlers on service's layer.
    /// </summary>
    /// <remarks>This interface is one of the most crucial elements for a service-wide infrastructure
    /// of the add-in structure.</remarks>
    public interface IService
    {
        /// <summary>
        /// This handler raises during a service lifecycle and raised when service initialized and loaded.
        /// </summary>
        /// <remarks>
        /// This event is also part of a events scoped on add-in and commands system and supports same overall
        /// conceptual model: start + end (unload ~ error)
        /// </remarks>
        event EventHandler<ServiceLoadEventArgs> Load;
        /// <summary>
        /// This handler raisese during a service-life and used to notify possible subscribers about an error that just occured.
        /// </summary>
        event EventHandler<ServiceErrorEventArgs> Error;
        /// <summary>
        /// This handler raised during a service-life and used to notify possible subscribers about a service's unload event.
        /// </summary>
        event EventHandler<ServiceUnloadEventArgs> Unload;

        /// <summary>
        /// Initializes the service thus run into a lifecycle, various events handlers and so on.
        /// </summary>
        void InitializeService();
        /// <summary>
        /// Unloads the service (preferably on IDE dispose event, so the service can allocate and free
        /// all resources necessary).
        /// </summary>
        void UnloadService();
    }
}
