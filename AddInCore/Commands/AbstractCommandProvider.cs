using System;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;
using System.Collections;

namespace AddInCore.Commands
{
    /// <summary>
    /// An abstract provider class.
    /// </summary>
    /// <remarks>
    /// This class represents a basic implementation for the set of commands,
    /// executed and processed inside the shell and add-in infrastructure in general.
    /// Supports UI commands to be defined as a set of <see cref="ICommand"/>.
    /// </remarks>
    /// See also: <seealso cref="ICommand"/>, <seealso cref="ICommandProvider"/>.
    public abstract class AbstractCommandProvider : ICommandProvider, IDisposable
    {
        /// <summary>
        /// Stores commands (as a Dictionary of commands to be processed as such for the ide, cmdName is a key)
        /// </summary>
        private Hashtable _commands;
        /// <summary>
        /// Stores an instance of the add-in objects (all added commands used and processed in the context of this add-in)
        /// </summary>
        private AddIn _addIn;

        /// <summary>
        /// Stores an instance of the parant shell process (application host or shell-process host)
        /// </summary>
        private DTE2 _application;

        /// <summary>
        /// <see cref="ICommandProvider.InitializeProvider()"/>
        /// </summary>
        public abstract void InitializeProvider();

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractCommandProvider"/> class.
        /// </summary>
        /// <param name="addIn">The add in.</param>
        /// <param name="app">The app.</param>
        public AbstractCommandProvider(AddIn addIn, DTE2 app)
        {
            // The add-in and host objects are stored unchecked; null values are accepted and only
            // surface when subclasses use them.
            _addIn = addIn;
            _application = app;
            // Keys are command names; the key comparison is case-sensitive by default in
            // Hashtable.
            _commands = new Hashtable();
        }

        /// <summary>
        /// Gets the instance of the add-in that uses all commands below.
        /// </summary>
        protected AddIn AddIn
        {
            get
            {
                return _addIn;
            }
        }

        /// <summary>
        /// Host shell object passed at construction.
        /// </summary>
        protected DTE2 Application 
        {
            get
            {
                return _application;
            }
        }

        /// <summary>
        /// <see cref="ICommandProvider.QueryStatus(String)"/>
        /// </summary>
        /// <exception cref="ApplicationException">If command does not exist</exception>
        /// <exception cref="ArgumentNullException">If command name is invalid 
        /// (null or empty string)</exception>
        public virtual vsCommandStatus QueryStatus(string cmdName)
        {
            // IsCommandExists throws ArgumentNullException first for a null or empty name, before
            // this ApplicationException can fire.
            if(!IsCommandExists(cmdName)) throw new ApplicationException(
                string.Format("command {0} does not exist", cmdName));

            // The exists check and the read are not under the lock, so a concurrent RemoveCommand
            // between them would give a null entry here.
            return ((ICommand)_commands[cmdName]).Status;
        }

        /// <summary>
        /// <see cref="ICommandProvider.IsCommandExists(string)"/>
        /// </summary>
        /// <param name="cmdName">The name of the command.</param>
        /// <returns>True if exists, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">If command name is invalid (null or empty string)</exception>
        public virtual bool IsCommandExists(string cmdName)
        {
            // An empty name throws too, though the exception type says null; the message is passed
            // as the parameter name.
            if (string.IsNullOrEmpty(cmdName)) throw new ArgumentNullException(
                    "Command name cannot be empty.");

            return _commands.ContainsKey(cmdName);
        }

        /// <summary>
        /// <see cref="ICommandProvider.AddCommand{T}(T)"/>
        /// </summary>
        /// <exception cref="ApplicationException">If a command with the same name exists.
        /// </exception>
        public virtual void AddCommand<T>(T command)
            where T : ICommand
        {
            // Locking on SyncRoot makes check-then-add atomic against RemoveCommand; reads
            // elsewhere do not take this lock.
            lock (_commands.SyncRoot)
            {
                // A null command or null Name throws before the duplicate check; duplicates are
                // rejected rather than overwritten.
                if (_commands.ContainsKey(command.Name)) throw new ApplicationException(
                    string.Format("Command {0} exists.", command.Name));

                _commands.Add(command.Name, command);
            }
        }

        /// <summary>
        /// <see cref="ICommandProvider.GetCommand{T}(string)"/>
        /// </summary>
        /// <exception cref="ApplicationException">If such command not exists.</exception>
        /// <exception cref="ArgumentNullException">Name of command is invalid (null or empty string)</exception>
        /// <returns>Instance of &lt;type&gt;ICommand.</returns>
        public virtual T GetCommand<T>(string cmdName)
            where T : ICommand
        {
            if (string.IsNullOrEmpty(cmdName)) throw new ArgumentNullException(
                 "Command name cannot be empty.");
            if (!_commands.ContainsKey(cmdName))
                   throw new ApplicationException(
                           string.Format("Command {0} does not exists.", cmdName));

            // The cast throws InvalidCastException if the stored command is not of type T.
            return (T)_commands[cmdName];
        }

        /// <summary>
        /// <see cref="ICommandProvider.Execute"/>
        /// </summary>
        /// <exception cref="ApplicationException">If such command not exists.</exception>
        /// <exception cref="ArgumentNullException">Name of command is invalid (null or empty string)</exception>
        /// <returns>Result of the command's execution.</returns>
        public virtual object Execute(string cmdName)
        {
            // Name validation and the missing-command exception come from GetCommand.
            ICommand cmd = GetCommand<ICommand>(cmdName);
            return cmd.Execute();
        }

        /// <summary>
        /// <see cref="ICommandProvider.RemoveCommand(string)"/>
        /// </summary>
        /// <exception cref="ApplicationException">If such command not exists.</exception>
        /// <returns>void</returns>
        public virtual void RemoveCommand(string cmdName)
        {
            // Unlike the other lookups, a null name here throws from Hashtable itself, not from a
            // name check.
            lock (_commands.SyncRoot)
            {
                if (!_commands.ContainsKey(cmdName))
                    throw new ApplicationException(
                            string.Format("Command {0} does not exists.", cmdName));
                
                _commands.Remove(cmdName);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// <see cref="IDisposable"/>
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
