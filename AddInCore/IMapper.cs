using System.Collections.Generic;

namespace AddInCore
{
    /// <summary>
    /// Mapper interface
    /// </summary>
	public interface IMapper
	{
		/// <summary>
		/// Gets the server.
		/// </summary>
		/// <value>The server.</value>
		string Server { get;}
        /// <summary>
        /// Gets the project.
        /// </summary>
        /// <value>The project.</value>
		string Project { get;}
        /// <summary>
        /// Gets the item.
        /// </summary>
        /// <value>The item.</value>
        string Item { get;}
		/// <summary>
		/// Pairs of source and target field names for this server, project and item.
		/// </summary>
		List<MapperObj> MapList { get; set;}
	}
}
