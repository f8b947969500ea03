namespace AddInCore
{
    /// <summary>
    /// Represents a mapping value object.
    /// </summary>
    public class MapperObj
    {
        /// <summary>
        /// Public fields, not properties; either may be null since the constructor does not check
        /// them.
        /// </summary>
        public string SourceField;
        public string TargetField;

        public MapperObj(string source, string target)
        {
            SourceField = source;
            TargetField = target;
        }

    }
}
