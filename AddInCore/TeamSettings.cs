/*
 * Holds the default team server, project and work item type behind ITeamSettings. The setters do
 * no checking, so each value may be null or empty. SettingsForm shows such values, and
 * WorkItemForm builds its work item from them.
 */
namespace AddInCore
{
    /// <summary>
    /// The default team server, project and item read from the configuration.
    /// </summary>
    public class TeamSettings : ITeamSettings
    {
        private string _defaultServer;
        private string _defaultProject;
        private string _defaultItem;

        public string DefaultServer
        {
            get { return _defaultServer; }
            set { _defaultServer = value; }
        }

        public string DefaultProject
        {
            get { return _defaultProject; }
            set { _defaultProject = value; }
        }

        public string DefaultItem
        {
            get { return _defaultItem; }
            set { _defaultItem = value; }
        }
    }
}
