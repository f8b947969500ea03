using System;
using System.Collections;

namespace AddInCore.Services
{
	public class ServiceManager : ITypeServiceProvider 
	{
		#region Singleton Implementation
		static readonly object _lockObj = new object();
		static ServiceManager _instance = null;

		/// <summary>
		/// A protected constructor for singleton class
		/// </summary>
		protected ServiceManager()
		{
			_services = new Hashtable();

			this.AddService(new ConfigService());
			this.AddService(new LogService());
			this.AddService(new TFSService());
		}

		public static ServiceManager Instance
		{
			get
			{
				lock (_lockObj)
				{
					if ( _instance == null )
						_instance = new ServiceManager(); 
				}
					
				return _instance;
			}
		}
		#endregion

		Hashtable _services;
	
		/// <summary>
		/// Get the desired service using the given service type
		/// </summary>
		public T GetService<T>(Type serviceType) where T : class
		{
			return GetService(serviceType) as T;	
		}
		
		public void AddService<T>(T service) where T: class
		{
			lock (_services.SyncRoot)
			{
				// Services are keyed by their runtime type, so lookups must pass the concrete
				// type, and a second instance of the same type throws.
				if ( _services.ContainsKey(service.GetType()) )
					throw new ApplicationException(string.Format("The service {0} exists.", service.GetType().ToString())); 
			
				_services.Add(service.GetType(), service); 
			}
		}
		
		/// <summary>
		/// Initialize the service subsystems in service manager and make it
		/// ready to accept service subsys calls from client side.
		/// </summary>
		public void InitializeServicesSubSystem()
		{
			lock (_services.SyncRoot)
			{
				// Hashtable order is unspecified, so configuration services get a first pass of
				// their own and are initialized before any other service.
				foreach (object obj in _services.Values)
				{
					if ( obj is IConfigService )
					{
						((IService)obj).InitializeService();	
					}
				}
			
				foreach (object obj in _services.Values)
				{
					// Configuration services are skipped here so none is initialized twice;
					// entries that are not IService are left alone.
					if ( obj is IService && !(obj is IConfigService) )
					{
						 ((IService)obj).InitializeService();
					}
				}
			}
		}
					
		public object GetService(Type serviceType)
		{
			if ( _services.ContainsKey(serviceType) == false )
				throw new ApplicationException(string.Format("Cannot find {0} service type.", serviceType.ToString()));
			
			return _services[serviceType];
		}	
	
	}
}
