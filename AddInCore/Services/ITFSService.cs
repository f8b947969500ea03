/*
 * Declares the operations for checking, listing, registering and removing Team Foundation servers,
 * projects and work item types, and for reading or creating work items, defaults and mappings. In
 * TFSService, the Insure and Available methods query the server itself, while the configured
 * lists, add, delete, default and mapping methods hand off to ConfigService; the add methods and
 * SetDefaultSettings run the Insure checks first and throw when one fails.
 */
using System;
using System.Collections.Generic;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.Server;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace AddInCore.Services
{
    /// <summary>
    /// Provides set of operations toward supporting basic TFS features
    /// </summary>
    /// <remarks>
    /// The API should guard consumer from calling server API directly
    /// and supplies basic set of features to work with TFS server
    /// </remarks>
    public interface ITFSService
    {
        /// <summary>
        /// TFSService returns false instead of throwing when the lookup or authentication fails.
        /// </summary>
        bool InsureTeamServer(string server);
        bool InsureTeamProject(string server, string project);
        /// <summary>
        /// TFSService matches with List.Contains, so the type name is case-sensitive.
        /// </summary>
        bool InsureTeamItem(string server, string project, string itemType);

        List<string> GetTeamServers();
        List<string> GetTeamProjects(string server);
        /// <summary>
        /// Reads the server's live projects, unlike GetTeamProjects, which returns configured ones.
        /// </summary>
        ProjectCollection GetAvailableTeamProjects(string server);

        List<string> GetTeamWorkItemTypes(string server, string project);
        List<string> GetAvailableTeamWorkItemTypes(string server, string project);
        List<string> GetTeamWorkItemFields(string server, string project, string workItemType);
        /// <summary>
        /// TFSService gathers direct members of each application group and keeps only single users,
        /// so a user in two groups is listed twice.
        /// </summary>
        List<string> GetTeamUsers(string server, string project);

        void AddTeamServer(string server);
        void AddTeamProject(string server, string project);
        void AddWorkItemType(string server, string project, string itemType);

        void DeleteTeamProject(string server, string project);
        void DeleteTeamServer(string server);
        void DeleteTeamItem(string serverName, string projName, string itemName);

        string GetCurrentUserDisplayName(WorkItemStore wiStore);
        string GetCurrentUserDisplayName(string server);
        
        WorkItem GetWorkItem(string server, int id);
        /// <summary>
        /// The new work item is not saved to the server.
        /// </summary>
        WorkItem CreateWorkItem(string server, string project, string workingItemType);

        void SetDefaultSettings(string serverName, string projName, string item);
        ITeamSettings GetDefaultSetting();

        void SaveMapping(BaseMapper mapper);
        /// <summary>
        /// TFSService supports only CodeReviewMapper and throws NotSupportedException for other
        /// types.
        /// </summary>
        BaseMapper GetMapping(Type typeofMapper, string server, string project, string item);
		
		/// <summary>
		/// TFSService keeps editable definitions whose names match case-insensitively, so a name
		/// given twice adds its definition twice.
		/// </summary>
		List<FieldDefinition> GetRequiredWorkItemFields(WorkItem wi, List<string> fields);
    }
}
