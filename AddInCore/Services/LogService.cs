namespace AddInCore.Services
{
    /// <summary>
    /// The add-in's log service, registered and initialized by ServiceManager.
    /// </summary>
    public class LogService : AbstractService
    {
    }
}
