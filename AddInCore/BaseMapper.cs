using System.Collections.Generic;

namespace AddInCore
{
    /// <summary>
    /// Mapper used to save the fields' mapping of work items for each server+project+work item set.
    /// </summary>
    public abstract class BaseMapper : IMapper
    {
        private string _server;
        private string _project;
        private string _item;
        /// <summary>
        /// The list starts empty in both constructors and is never null unless a caller sets
        /// MapList to null.
        /// </summary>
        private List<MapperObj> _list;

        /// <summary>
        /// Constructs BaseMapper
        /// </summary>
        public BaseMapper()
        {
            _list = new List<MapperObj>();
        }

        /// <summary>
        /// Constructs BaseMapper
        /// </summary>
        public BaseMapper(string server, string project, string item)
            : this()
        {
            // These values are only set here. The properties have no setters, so the key is fixed
            // for the object's lifetime.
            this._server = server;
            this._project = project;
            this._item = item;
        }

        /// <summary>
        /// The accessor of the team server defined by administrator
        /// </summary>
        public string Server
        {
            get{return _server;}
        }

        /// <summary>
        /// The accessor of the team project defined by administrator
        /// </summary>
        public string Project
        {
            get{return _project;}
        }

        /// <summary>
        /// The accessor of the work item type defined by administrator
        /// </summary>
        public string Item
        {
            get{return _item;}
        }

        /// <summary>
        /// The accessor of mapping list of this work item
        /// </summary>
        public List<MapperObj> MapList
        {
            get{return _list;}
            // The setter replaces the whole list, and the caller's list is stored as it is.
            set{_list = value;}
        }
    }
}
