using System;

namespace AddInCore.Services
{
    /// <summary>
    /// Defines a contract for a service provider, responsible for loading and discover service's type.
    /// </summary>
    public interface ITypeServiceProvider : IServiceProvider
    {
        /// <summary>
        /// Gets the service by its type and casts it to the type defined by template specified.
        /// </summary>
        /// <typeparam name="T">Instance type of the service.</typeparam>
        /// <param name="serviceType">Instance of a type</param>
        /// <returns>Casted service instance by its type specified.</returns>
        T GetService<T>(Type serviceType) where T : class;
        /// <summary>
        /// Adds the service the this service provider. Implementation of a service must be performed
        /// using interface <see cref="IService"/>.
        /// </summary>
        /// <typeparam name="T">Type should be an instance of <see cref="IService"/>.</typeparam>
        /// <param name="service">Instance of a service.</param>
        /// <see cref="IService"/>
        void AddService<T>(T service) where T : class;
        /// <summary>
        /// Initializes the service provider. Initiaization of a service provider is an event
        /// that leads to initiallization of some internal milestones, required by the service provider
        /// in order to deliver appropriate services layer. This function might be called on instantiating
        /// a new type of the service provider and covers layer of internal initialization that cover for example
        /// creating a component server, pass reference (from service provider) to all of the services, etc.
        /// </summary>
        void InitializeServicesSubSystem();
    }
}
