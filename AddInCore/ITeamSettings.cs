namespace AddInCore
{
        /// <summary>
        /// Holds settings for a default team: server, project and item.
        /// </summary>
        public interface ITeamSettings
        {
            /// <summary>
            /// Gets or sets the default server.
            /// </summary>
            /// <value>The default server.</value>
            string DefaultServer { get; set; }
            /// <summary>
            /// Gets or sets the default project.
            /// </summary>
            /// <value>The default project.</value>
            string DefaultProject { get; set; }
            /// <summary>
            /// Gets or sets the default item.
            /// </summary>
            /// <value>The default item.</value>
            string DefaultItem { get; set; }
        }
}
