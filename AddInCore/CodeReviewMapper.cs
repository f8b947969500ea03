/*
 * Holds target-field mappings for three code review fields: the constructor appends one MapperObj
 * per field with no target, and each setter or getter reads or writes a fixed position in MapList.
 */
using System;

namespace AddInCore
{
    public class CodeReviewMapper : BaseMapper
    {
        /// <summary>
        /// Passes null as the item.
        /// </summary>
        public CodeReviewMapper(string server, string project)
            : this(server, project, null) { }
        public CodeReviewMapper(string server, string project, string item)
            : base(server, project, item)
        {
            // Order matters here, since the accessors below use positions 0, 1 and 2.
            MapList.Add(new MapperObj("CodeSnippet", null));
            MapList.Add(new MapperObj("Description", null));
            MapList.Add(new MapperObj("Resolution", null));
        }

        public void SetCodeSnippet(string val)
        {
            MapList[0].TargetField = val;
        }
        public void SetDescription(string val)
        {
            MapList[1].TargetField = val;
        }
        public void SetResolution(string val)
        {
            MapList[2].TargetField = val;
        }
        /// <summary>
        /// Returns null until SetResolution is called.
        /// </summary>
        public String GetResolutionMapping()
        {
            return MapList[2].TargetField;
        }
        public String GetDescriptionMapping()
        {
            return MapList[1].TargetField;
        }
        public String GetCodeSnippetMapping()
        {
            return MapList[0].TargetField;
        }
    }
}
