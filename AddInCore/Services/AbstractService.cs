using System;

namespace AddInCore.Services
{
    /// <summary>
    /// Base of the add-in's services: raises Load when initialized and Unload when unloaded.
    /// </summary>
    public abstract class AbstractService : IService
    {
        public event EventHandler<ServiceLoadEventArgs> Load;
        public event EventHandler<ServiceErrorEventArgs> Error;
        public event EventHandler<ServiceUnloadEventArgs> Unload;

        public virtual void InitializeService()
        {
            if (Load != null)
                Load(this, new ServiceLoadEventArgs());
        }

        public virtual void UnloadService()
        {
            if (Unload != null)
                Unload(this, new ServiceUnloadEventArgs());
        }
    }
}
