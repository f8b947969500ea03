using System;

namespace AddInCore.Commands
{
    /// <summary>
    /// Represents a provider for the <see cref="ICommand">commands</see>.
    /// </summary>
    public interface ICommandProvider
    {
        /// <summary>
        /// Adds the command to the provider, represented by collection.
        /// </summary>
        /// <typeparam name="T">Should be instance of some class that implements <see cref="ICommand"/>.</typeparam>
        /// <param name="command">Command to be added</param>
        void AddCommand<T>(T command) where T : ICommand;
        /// <summary>
        /// Gets the type of command by using factory (excplicitly specified as type).
        /// </summary>
        /// <typeparam name="T">Type of ICommand's instance.</typeparam>
        /// <param name="cmdName">Name (identifier) of the command</param>
        /// <returns>Instance of ICommand specified by its instance.</returns>
        T GetCommand<T>(string cmdName) where T : ICommand;
        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="cmdName">Name (identifier) of the command</param>
        /// <returns>Object.</returns>
        object Execute(string cmdName);
        /// <summary>
        /// Removes the command.
        /// </summary>
        /// <param name="cmdName">Name (identifier) of the command</param>
        void RemoveCommand(string cmdName);
        /// <summary>
        /// Determines whether command exists.
        /// </summary>
        /// <param name="cmdName">Name of the command.</param>
        /// <returns>
        /// 	<c>true</c> if command exists; otherwise, <c>false</c>.
        /// </returns>
        bool IsCommandExists(string cmdName);
        /// <summary>
        /// Called by the host to register the provider's commands; implementations are expected to
        /// use AddCommand.
        /// </summary>
        void InitializeProvider();
        /// <summary>
        /// Returns the stored status of the named command; throws if the name is empty or unknown.
        /// </summary>
        EnvDTE.vsCommandStatus QueryStatus(string cmdName);

    }
}
