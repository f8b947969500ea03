/*
 * Keeps one instance per runtime type in a shared table behind a lazily created singleton. Callers
 * register with AddService and fetch with GetService, either as object or cast to T. Registration
 * locks the table's SyncRoot, but lookups take no lock.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace CodeReviewAddIn.Framework.Services
{
    public interface ITypeServiceProvider : IServiceProvider
    {
        T GetService<T>(Type serviceType) where T : class;

        void AddService<T>(T service) where T : class;
    }

    public class DefaultServiceProvider : ITypeServiceProvider
    {
        private static readonly object _lockObj = new object();
        private static Hashtable _services;
        private static DefaultServiceProvider _instance;

        public static DefaultServiceProvider Instance
        {
            get
            {
                // The check and the creation sit in one lock, so concurrent first calls build a
                // single instance.
                lock (_lockObj)
                    if (_instance == null)
                        _instance = new DefaultServiceProvider();

                return _instance;
            }
        }

        [DebuggerStepThrough]
        protected DefaultServiceProvider()
        {
            // The table is static, so any construction, including through a subclass, replaces it
            // and drops earlier registrations.
            _services = new Hashtable();
        }

        public T GetService<T>(Type serviceType) where T : class
        {
            // A missing type still throws, but a stored instance that is not a T yields null.
            return GetService(serviceType) as T;
        }

        public void AddService<T>(T service) where T : class
        {
            lock (_services.SyncRoot)
            {
                // Keyed by the runtime type, as ServiceManager does; a second instance of the same
                // type throws.
                if (_services.ContainsKey(service.GetType()))
                    throw new ApplicationException(string.Format("The service {0} exists.", service.GetType().ToString()));

                _services.Add(service.GetType(), service);
            }
        }

        public object GetService(Type serviceType)
        {
            // Keys are exact runtime types, so asking by an interface or base class throws.
            if (_services.ContainsKey(serviceType) == false)
                throw new ApplicationException(string.Format("Cannot find {0} service type.", serviceType.ToString()));

            return _services[serviceType];
        }
    }
}
