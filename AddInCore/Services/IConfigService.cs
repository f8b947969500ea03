using System;
using System.Collections.Generic;

namespace AddInCore.Services
{
    /// <summary>
    /// Provides a set of functions that supplying configuration information 
    /// for the TFS add-in.
    /// </summary>
    public interface IConfigService
    {
        /// <summary>
        /// Gets the configuration directory path.
        /// </summary>
        /// <value>Full path of the configuration directory created by Add-In Core setup.</value>
        string ConfigurationDirectoryPath { get; }
        /// <summary>
        /// Gets the configuration file path.
        /// </summary>
        /// <value>Full path of a configuration file (items for TService will be related).</value>
        string ConfigurationFilePath { get; }
        /// <summary>
        /// Directory path used for custom rules.
        /// </summary>
        string CustomRulesDirectoryPath { get; }
        /// <summary>
        /// Directory path used for template rules.
        /// </summary>
        string TemplateRulesDirectoryPath { get; }
        /// <summary>
        /// Gets the team servers available for TFSService consumption.
        /// </summary>
        /// <returns><see cref="List&lt;string&gt;"/> list of strings as a configuration servers </returns>
        List<string> GetTeamServers();

        /// <summary>
        /// Adds the team server that this class will use.
        /// </summary>
        /// <param name="server">The server project.</param>
        void AddTeamServer(string server);
        /// <summary>
        /// Deletes the team server specified.
        /// </summary>
        /// <param name="server">Server name.</param>
        void DeleteTeamServer(string server);

        /// <summary>
        /// Adds the team project (to configuration file)
        /// </summary>
        /// <param name="server">The server project.</param>
        /// <param name="project">The server project.</param>
        void AddTeamProject(string server, string project);
        /// <summary>
        /// Deletes the team project and all its item types defined. The team server mentioned still in place.
        /// </summary>
        /// <param name="server">Server name.</param>
        /// <param name="project">Project name.</param>
        void DeleteTeamProject(string server, string project);
        /// <summary>
        /// Gets the team projects configured as a second-order children 
        /// of <see cref="string"/> server name.
        /// </summary>
        /// <param name="server">Server (alias) name, specified using <see cref="AddTeamServer(string)"/>.</param>
        /// <returns><see cref="List&lt;string&gt;"/> list of strings as a configuration servers </returns>
        List<string> GetTeamProjects(string server);

        /// <summary>
        /// Adds the work item type to configuration.
        /// </summary>
        /// <param name="server">The server name (ulr to TFS root entry point).</param>
        /// <param name="project">The project name.</param>
        /// <param name="itemType">Type of the item.</param>
        void AddWorkItemType(string server, string project, string itemType);
        /// <summary>
        /// Gets the available team work item types, defined as a list of
        /// configuration file strings.
        /// </summary>
        /// <param name="server">The server name.</param>
        /// <param name="project">The project name.</param>
        /// <returns><see cref="List&lt;string&gt;"/> list of strings as a configuration servers </returns>
        List<string> GetTeamWorkItemTypes(string server, string project);

        /// <summary>
        /// Deletes the work item by its name, configured previously, 
        /// by saving under configuration file. First a name (as a storage key) is generated, and then 
        /// items mentioned is being removed from the configuration file.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="project">The project.</param>
        /// <param name="itemName">Name (itemType) of the work item type</param>
        void DeleteTeamItem(string server, string project, string itemName);

        /// <summary>
        /// Sets the default server, project and item to be constructed from defaults
        /// specified (if any). This method will overwrite any previous setting defined.
        /// </summary>
        /// <param name="server">The server (name must be preconfigured previously).</param>
        /// <param name="project">The project (name must be preconfigured previously).</param>
        /// <param name="item">The item type (must be preconfigured previously).</param>
        /// <remarks>All parameters are required to be present (at the configuration file)
        /// before making the updates on the settings.</remarks>
        void SetDefaultSettings(string server, string project, string item);

        /// <summary>
        /// Gets the default settings.
        /// </summary>
        /// <returns>Default team settings.</returns>
        ITeamSettings GetDefaultSetting();

        /// <summary>
        /// Saves the code review mapping.
        /// </summary>
        /// <param name="codeReviewMapper">The code review mapper.</param>
        void SaveCodeReviewMapping(CodeReviewMapper codeReviewMapper);

        /// <summary>
        /// Gets the code review add in mapping for the specified 
        /// server, project and item (type).
        /// </summary>
        /// <param name="server">The server (could be configured).</param>
        /// <param name="project">The project (could be configured).</param>
        /// <param name="item">The item type (ex.: Task, bug).</param>
        /// <returns>Instance of <see cref="CodeReviewMapper"/> if such mapper is defined;
        /// otherwise <c>null</c></returns>
        CodeReviewMapper GetCodeReviewAddInMapping(string server, string project, string item);
    }
}
