using EnvDTE80;
using EnvDTE;

namespace AddInCore.Commands
{
    /// <summary>
    /// Defines a contract between the two entity, a user (consumer, object) 
    /// which uses command, that represents some intent (ex.: execute command) 
    /// defines (invoker, object who requires) 
    /// to execute this command and a set of commands (provider, object that implements command) 
    /// that represents that execution.
    /// </summary>
    /// <remarks>
    /// Using this interface, allows developers create quests, actions and 
    /// callbacks that might possible to execute from multiple UI interface 
    /// (standalone windows, calls, menu items, etc). For example, we can define 
    /// command that loads list of files from some place (ex.: folder, file) and passes it to 
    /// the parser object and actually executes it from another location and grab 
    /// results from him by invoking this same command. Moreover, by defining the rule 
    /// that this command will be processed only in the scope of a certain window or project,
    /// we can have exact sources of file we will be processing as a commmand.
    /// </remarks>
    public interface ICommand
    {
        /// <summary>
        /// Gets or sets the status of the command.
        /// </summary>
        /// <value>Values from interface IDE <see cref="vsCommandStatus"/></value>
        vsCommandStatus Status { get; set; }
        /// <summary>
        /// Gets or sets the name of the command.
        /// </summary>
        /// <value>The command's name.</value>
        string Name { get; set; }
       
        /// <summary>
        /// Add-in instance the command belongs to.
        /// </summary>
        AddIn AddIn { get; set; }
        /// <summary>
        /// Gets or sets the application (associated with the command).
        /// </summary>
        /// <value>The application.</value>
        /// <see cref="DTE2"/>
        DTE2 Application { get; set; }

        /// <summary>
        /// Executes this command.
        /// </summary>
        /// <returns>Result of the execution.</returns>
        object Execute();
    }
}
