using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.Server;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace AddInCore.Services
{
    /// <summary>
    /// Provides API to access and consume TFS service and services provided by the add-in sub-system.
    /// Provides set of functions to interact with Team Foundation Server (TFS), to create, load
    /// and manage work items and so on.
    /// </summary>
    /// <remarks>
    /// This implementation depends (wherever needed) on configuration service to store or access persistent data 
    /// related to work items and TFS servers.
    /// </remarks>
    /// <see cref="IService"/>
    public class TFSService : AbstractService, ITFSService
	{
        /// <summary>
        /// <see cref="IService.InitializeService"/>
        /// </summary>
        public override void InitializeService()
        {
            // Runs the base lifecycle setup; this service adds no state of its own, so all server
            // access happens lazily per call.
            base.InitializeService();
        }

        /// <summary>
        /// Gets the team foundation work item fields for *editable* fields 
        /// (non-readonly or at least for the values of the fields) only 
        /// and subject to the specified fields or field names.
        /// </summary>
        /// <param name="wi">Instance <see cref="WorkItem"/> of the work item constructed by type of item
        /// and the project defined.</param>
        /// <param name="fields">Collection of field names. </param>
        /// <returns>Collection of <see cref="FieldDefinition"/> fields filtered by the given collection.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="wi"/> cannot be null.</exception>
        /// <remarks>
        /// Only fields with their property <see cref="FieldDefinition.IsEditable"/> equals to true considered in the range
        /// of all provided fields. Other words, 'saved, but read-only fields', will not appear in result collection of
        /// fields. Field names are compared case-insensitively.
        /// </remarks>
        public List<FieldDefinition> GetRequiredWorkItemFields(WorkItem wi, List<string> fields)
        {
            if (wi == null) throw new ArgumentNullException("wi");
            List<FieldDefinition> fdfields = new List<FieldDefinition>();

            // Outer loop runs over the type's field definitions, so the result follows the type's
            // field order, not the order of the requested names.
            foreach (FieldDefinition fieldDef in wi.Type.FieldDefinitions)
            {
                // A null fields list throws here on the first definition; an empty list yields an
                // empty result.
                foreach (string fieldName in fields)
                {
                    // Case-insensitive match; if the same name is listed twice (in any casing),
                    // the definition is added twice, since nothing removes duplicates.
                    if (fieldDef.IsEditable && string.Compare(fieldDef.Name, fieldName, true) == 0)
                    {
                        fdfields.Add(fieldDef);
                    }
                }
            }
            return fdfields; 
        }

        /// <summary>
        /// Gets the mapping for the given team server, project and item type.
        /// </summary>
        /// <param name="typeofMapper">Type of the mapper requested.</param>
        /// <param name="server">Team Foundation Server</param>
        /// <param name="project">Team Project</param>
        /// <param name="item">Team Work Item Type</param>
        /// <returns>Instance of <see cref="BaseMapper"/></returns>
        /// <exception cref="NotSupportedException">if typeof mapper is not supported</exception>
        public BaseMapper GetMapping(Type typeofMapper, string server, string project, string item)
        {
            if (typeofMapper == typeof(CodeReviewMapper))
            {
                // The config service is looked up on every call; if it is not registered the "as"
                // cast yields null and the next line throws NullReferenceException.
                ConfigService conf =
                    ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
                // Throws MappingsNotExistException when no mapping is stored for this server,
                // project and item.
                return conf.GetCodeReviewAddInMapping(server, project, item);
            }
            else throw new NotSupportedException();
        }

        /// <summary>
        /// Saves the specified mapping instance.
        /// </summary>
        /// <param name="mapper">An instance of <see cref="BaseMapper"/> as a loaded mapping.</param>
        /// <exception cref="NotSupportedException">In case if passed argument (of type) is not 
        /// supported.</exception>
        /// <exception cref="ArgumentNullException">If <paramref name="mapper"/> is null.</exception>
        public void SaveMapping(BaseMapper mapper)
        {
            if (mapper == null) throw new ArgumentNullException();
            // Only CodeReviewMapper is handled; any other BaseMapper subtype falls through to
            // NotSupportedException.
            if (mapper is CodeReviewMapper)
            {
                ConfigService conf =
                    ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
                conf.SaveCodeReviewMapping(mapper as CodeReviewMapper);
            }
            else throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the default settings such as default team server, project and item name (if specified).
        /// </summary>
        /// <param name="server">The name of the team foundation server (configured previously).</param>
        /// <param name="project">The name of the project defined at the TFS mentioned above.</param>
        /// <param name="item">The work item type name (configured previously).</param>
        /// <exception cref="CannotFindTeamServerException">In case if such server is unavailable.</exception>
        /// <exception cref="ProjectNotExistException">In case if such project does not exist on the server.</exception>
        /// <exception cref="CannotFindTeamItemException">In case if such item type does not exist in the project.</exception>
		public void SetDefaultSettings(string server, string project, string item)
		{
            // Checks run server, then project, then item, so the exception names the first level
            // that fails; each check opens its own connection to the server.
            if (!InsureTeamServer(server)) throw new CannotFindTeamServerException(server);
            if (!InsureTeamProject(server, project)) throw new ProjectNotExistException(project);
            if (!InsureTeamItem(server, project, item)) throw new CannotFindTeamItemException(item);

            // Only reached after all three checks pass, so the config never stores defaults that
            // the server does not know.
            IConfigService config = 
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            config.SetDefaultSettings(server, project, item);
		}

        /// <summary>
        /// <see cref="IConfigService.GetDefaultSetting"/>
        /// </summary>
        /// <returns>Default team settings.</returns>
        public ITeamSettings GetDefaultSetting()
        {
            IConfigService conf = ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            return conf.GetDefaultSetting();
        }

        /// <summary>
        /// Adds new <see cref="WorkItem"/> to server-project reference.
        /// </summary>
        /// <param name="server">The name of the server which <see cref="WorkItem"/> or instance 
        /// of the «Session» should be related.</param>
        /// <param name="project">The name of the project which <see cref="WorkItem"/> or instance
        ///  of the «Session» should be related.</param>
        /// <param name="itemType">The name of the item type of <see cref="WorkItem"/> to be loaded
        /// or an instance of the «Session».</param>
        /// <exception cref="AddInCore.CannotFindTeamServerException">If such server (specified server) is unavailable.</exception>
        /// <exception cref="AddInCore.CannotFindTeamItemException">If such item (specified item) is unavailable.</exception>
        /// <exception cref="AddInCore.ProjectNotExistException">If such project (specified project) is unavailable.</exception>
        public void AddWorkItemType(string server, string project, string itemType)
        {
            // Same ordered validation as SetDefaultSettings; a type is only stored in config if it
            // exists on the live server.
            if (!InsureTeamServer(server)) throw new CannotFindTeamServerException(server);
            if (!InsureTeamProject(server, project)) throw new ProjectNotExistException(project);
            if (!InsureTeamItem(server, project, itemType)) throw new CannotFindTeamItemException(itemType);

            IConfigService conf = ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            conf.AddWorkItemType(server, project, itemType);
        }

        /// <summary>
        /// Determines whether the specified item type (<paramref name="itemType"/>) exists in a project 
        /// (<paramref name="project"/>) Team Fundation Server defined by <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The name of the Team Foundation server the check to be performed.</param>
        /// <param name="project">The name of the project the check to be performed.</param>
        /// <param name="itemType">The name of the item type the check is about.</param>
        /// <returns>Returns true if item exists, otherwise false.</returns>
        /// <remarks>This method queries Team Foundation Server for the item type and returns true
        /// if it eventually found. Otherwise item does not exist.</remarks>
        public bool InsureTeamItem(string server, string project, string itemType)
        {
            try
            {
                // Any failure (bad server, unknown project, network error) is swallowed and
                // reported as "not found".
                List<string> items = GetAvailableTeamWorkItemTypes(server, project);
                // Contains is case-sensitive, unlike the field match in GetRequiredWorkItemFields,
                // so "task" does not match "Task".
                return items.Contains(itemType);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether the specified team project exists on the given 
        /// team foundation server.
        /// </summary>
        /// <param name="server">Team Foundation Server</param>
        /// <param name="project">Team Project</param>
        /// <returns><value>True</value> if the project exists on the server, otherwise <value>false</value></returns>
        public bool InsureTeamProject(string server, string project)
        {
            // Unlike the server and item checks, this has no try/catch, so an unreachable server
            // or connection error propagates to the caller instead of returning false.
            ProjectCollection projs = 
                GetAvailableTeamProjects(server);
            return projs.Contains(project);
        }

        /// <summary>
        /// Determines whether the specified team foundation server requrested exists and 
        /// available for connection.
        /// </summary>
        /// <param name="server">Team Foundation Server</param>
        /// <remarks>
        /// This check constructs an instance of <see cref="TeamFoundationServer"/> using 
        /// <see cref="TeamFoundationServerFactory.GetServer(string)"/> as a factory,
        /// authenticates against it and verifies whether the instance is not null.
        /// </remarks>
        /// <returns><value>True</value> if team foundation server exists, otherwise <value>false</value></returns>
        public bool InsureTeamServer(string server)
        {
            try
            {
                // The factory may return a cached instance for the same URL.
                TeamFoundationServer fServer =
                    TeamFoundationServerFactory.GetServer(server);

                // Authenticate runs before the null check, so a null instance would throw and land
                // in the catch, returning false; the null test itself never turns false here.
                fServer.Authenticate();
                return fServer != null;
            }
            catch
            {
                // Every exception, including authentication failures, reads as "server not
                // available".
                return false;
            }
        }

        /// <summary>
        /// Creates the new work item for the specified server, project of the given item type.
        /// </summary>
        /// <param name="server">Team Foundation Server name (as a URL).</param>
        /// <param name="project">Team Foundation Server Project.</param>
        /// <param name="workingItemType">Team Foundation Server work item type.</param>
        /// <returns>Instance of <see cref="WorkItem"/></returns>
        /// <example>
        /// http://TFSServerName:TFSPort, MyTeamProject, Task
        /// </example>
        /// <remarks>
        /// The work item store of the server is obtained first; then the project is looked up by its name
        /// and the work item type by its name within that project. The new work item is created by
        /// <see cref="WorkItemType.NewWorkItem"/> and is not saved to the server.
        /// </remarks>
        public WorkItem CreateWorkItem(string server, string project, string workingItemType)
        {
            WorkItemStore store = GetWorkItemStore(server);
            // Indexers on Projects and WorkItemTypes throw if the name is unknown; call
            // InsureTeamProject and InsureTeamItem first for a clean false instead.
            WorkItemType workItemType = store.Projects[project].WorkItemTypes[workingItemType];
            // The item exists only in memory; the caller must save it to persist it.
            return workItemType.NewWorkItem();
        }

        /// <summary>
        /// Gets the instance of type <see cref="WorkItemStore"/>
        /// </summary>
        /// <param name="server">Team Foundation Server name (as a URL).</param>
        /// <returns>Work item store of the server.</returns>
        public WorkItemStore GetWorkItemStore(string server)
        {
            // A new WorkItemStore is built on every call, which connects again each time; callers
            // doing several lookups should reuse one store.
            TeamFoundationServer tfs = TeamFoundationServerFactory.GetServer(server);
            return new WorkItemStore(tfs);
        }

        /// <summary>
        /// Gets the instance of Team Foundation work item by its identifier (id).
        /// </summary>
        /// <param name="server">Team Foundation Server name.</param>
        /// <param name="id">Work item Identifier (Id) of work item.</param>
        /// <returns>Instance of <see cref="WorkItem"/></returns>
        /// <example>GetWorkItem(«urlTFSserver-service-name», 15); //where 15 is a actual work item Identifier (Id)</example>
        /// <see cref="CreateWorkItem"/>
        public WorkItem GetWorkItem(string server, int id)
        {
            WorkItemStore store = GetWorkItemStore(server);
            // Throws if no work item with this id exists or the user cannot read it.
            return store.GetWorkItem(id);
        }

        /// <summary>
        /// Gets the team users.
        /// </summary>
        /// <param name="serverName">Name as URI of the server.</param>
        /// <param name="project">The name of Team Project.</param>
        /// <returns>Display names of the single users that are members of the project's application groups.</returns>
        /// <example><code>
        /// List&lt;string&gt; logins = service.GetTeamUsers("http://tfsserver:8080", "MyTeamProject");
        /// </code>
        /// </example>
        public List<string> GetTeamUsers(string serverName, string project)
        {
            List<string> logins = new List<string>();

            TeamFoundationServer tfs = TeamFoundationServerFactory.GetServer(serverName);
            ICommonStructureService CSS = 
                (ICommonStructureService)tfs.GetService(typeof(ICommonStructureService));
            IGroupSecurityService GSS = 
                (IGroupSecurityService)tfs.GetService(typeof(IGroupSecurityService));

            // Throws if the project name is unknown on the server.
            ProjectInfo projectInfo = CSS.GetProjectFromName(project);
            Identity[] ids = GSS.ListApplicationGroups(projectInfo.Uri);

            // Only direct members of each project application group are read; users reachable only
            // through nested groups are skipped, and a user in two groups appears twice.
            foreach (Identity id in ids)
            {
                //Read the group identity
                Identity GroupIdentity =
                    GSS.ReadIdentity(SearchFactor.Sid, id.Sid, QueryMembership.Direct);

                //Process all members in the group
                foreach (string username in GroupIdentity.Members)
                {
                    //Read members of the group
                    Identity member =
                        GSS.ReadIdentity(SearchFactor.Sid, username, QueryMembership.None);
                    // Is a group or application group -> only show single users
                    if (!member.SecurityGroup && member.Type != IdentityType.WindowsGroup
                        && member.Type != IdentityType.ApplicationGroup)
                    {
                        // Display names, not account names, are collected, so two users with the
                        // same display name are indistinguishable in the list.
                        logins.Add(member.DisplayName);
                    }
                }
            }
            return logins;
        }

        /// <summary>
        /// <see cref="IConfigService.GetTeamServers"/>
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetTeamServers()
        {
            IConfigService conf =
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            return conf.GetTeamServers();
        }

        /// <summary>
        /// Gets the team projects.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>Collection of the projects available on the server.</returns>
        public ProjectCollection GetAvailableTeamProjects(string server)
        {
            // Returns the live server collection, not the configured projects; compare
            // GetTeamProjects, which reads configuration.
            WorkItemStore store = GetWorkItemStore(server);
            return store.Projects;
        }

        /// <summary>
        /// <see cref="IConfigService.GetTeamProjects(String)"/>
        /// </summary>
        /// <param name="server">Server (alias name, configured previously) for retrieving related 
        /// work items (associated with)</param>
        /// <returns>List of strings</returns>
        public List<string> GetTeamProjects(string server)
        {
            IConfigService conf =
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            return conf.GetTeamProjects(server);
        }

        /// <summary>
        /// <see cref="IConfigService.GetTeamWorkItemTypes"/>
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetTeamWorkItemTypes(string server, string project)
        {
            IConfigService conf =
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            return conf.GetTeamWorkItemTypes(server, project);
        }

        /// <summary>
        /// Gets the display name of the authenticated user.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>Name of the authenticated user.</returns>
        public string GetCurrentUserDisplayName(string server)
        {
            WorkItemStore wiStore = GetWorkItemStore(server);
            return GetCurrentUserDisplayName(wiStore);
        }

        /// <summary>
        /// Gets the display name of the authenticated user.
        /// </summary>
        /// <param name="wiStore">The wi store.</param>
        /// <returns>Name of the authenticated user, depending on the store's user display mode.</returns>
        public string GetCurrentUserDisplayName(WorkItemStore wiStore)
        {
            // In FriendlyName mode the display name is returned, otherwise the account name.
            if (wiStore.UserDisplayMode == UserDisplayMode.FriendlyName)
            {
                return wiStore.TeamFoundationServer.AuthenticatedUserDisplayName;
            }
            return wiStore.TeamFoundationServer.AuthenticatedUserName;
        }

        /// <summary>
        /// Gets the work items that supported or defined by the team work item store.
        /// Team work item store is defined as a configuration item which represents a server.
        /// </summary>
        /// <param name="server">Server name</param>
        /// <param name="project">Project name</param>
        /// <returns>List of work item types</returns>
        public List<string> GetAvailableTeamWorkItemTypes(string server, string project)
        {
            WorkItemStore store = GetWorkItemStore(server);
            // The array is sized from Count up front, then filled in enumeration order; e.g. 5
            // types give a 5-slot array filled at indexes 0 to 4.
            string[] types = new String[store.Projects[project].WorkItemTypes.Count];
            int i = 0;
            // The project is looked up by name again here; an unknown project throws at the sizing
            // line above.
            foreach (WorkItemType witype in store.Projects[project].WorkItemTypes)
            {
                types[i] = witype.Name;
                i++;
            }
            return new List<string>(types);
        }

        /// <summary>
        /// Gets the work item's fields.
        /// </summary>
        /// <param name="server">Team Foundation Server Name</param>
        /// <param name="project">Team Project Name</param>
        /// <param name="workItemType">Type of work item (ex.: bug, task).</param>
        /// <returns>Array or collection of <see cref="WorkItem"/> fields,
        /// in a form of list of strings.</returns>
        public List<string> GetTeamWorkItemFields(string server, 
                string project, 
                  string workItemType)
        {
            WorkItemStore store = GetWorkItemStore(server);
            WorkItemType witype = store.Projects[project].WorkItemTypes[workItemType];
            // Same size-then-fill pattern as GetAvailableTeamWorkItemTypes; all field definitions
            // are returned, editable or not.
            string[] fields = new String[witype.FieldDefinitions.Count];
            int i = 0;
            foreach (FieldDefinition fd in witype.FieldDefinitions)
            {
                fields[i] = fd.Name;
                i++;
            }
            return new List<string>(fields);
        }

        #region IConfigService Members

        /// <summary>
        /// <see cref="IConfigService.DeleteTeamItem(string, string, string)"/>
        /// </summary>
        /// <param name="serverName">The server name.</param>
        /// <param name="projName">The project name.</param>
        /// <param name="itemName">The work item type name.</param>
        public void DeleteTeamItem(string serverName, string projName, string itemName)
        {
            IConfigService conf =
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            // Removes only the configured entry; nothing is checked against or changed on the
            // server.
            conf.DeleteTeamItem(serverName, projName, itemName);
        }

        /// <summary>
        /// <see cref="IConfigService.DeleteTeamProject"/>
        /// </summary>
        /// <param name="server">The server name.</param>
        /// <param name="project">The project name.</param>
        public void DeleteTeamProject(string server, string project)
        {
            IConfigService conf =
               ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            conf.DeleteTeamProject(server,project);
        }

        /// <summary>
        /// Adds the team project.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="project">The project.</param>
        /// <exception cref="ProjectNotExistException"/>
        public void AddTeamProject(string server, string project)
        {
            // Only the project is checked against the server, not the server itself, and the check
            // can throw on connection errors rather than returning false.
            if (!InsureTeamProject(server, project)) throw new ProjectNotExistException(project);
            IConfigService conf =
              ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            conf.AddTeamProject(server, project);
        }
        /// <summary>
        /// Adds the team server after checking that it is available.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <exception cref="CannotFindTeamServerException"/>
        public void AddTeamServer(string server)
        {
            // A server is stored only if it authenticates now; it is not re-checked later.
            if (!InsureTeamServer(server)) throw new CannotFindTeamServerException(server);
            IConfigService conf =
              ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            conf.AddTeamServer(server);
        }

        /// <summary>
        /// <see cref="IConfigService.DeleteTeamServer"/>
        /// </summary>
        /// <param name="server">The server name.</param>
        public void DeleteTeamServer(string server)
        {
            IConfigService conf =
                ServiceManager.Instance.GetService(typeof(ConfigService)) as ConfigService;
            // Removes from configuration only; no server availability check is made for deletes.
            conf.DeleteTeamServer(server);
        }

        #endregion
    }
}
