// Stands in for the client of Team Foundation Server: the servers, their projects, work item
// types, users and saved work items are read from one XML file instead of a server.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.TeamFoundation
{
    /// <summary>
    /// The XML file behind the stand-in. Its path is the environment variable
    /// TEAMFOUNDATION_STUB_FILE, or else the sample TeamFoundation.xml beside this assembly.
    /// </summary>
    internal static class StubData
    {
        public const string FILE_VARIABLE = "TEAMFOUNDATION_STUB_FILE";

        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(FILE_VARIABLE);
                if (!string.IsNullOrEmpty(path))
                    return path;
                return Path.Combine(Path.GetDirectoryName(typeof(StubData).Assembly.Location), "TeamFoundation.xml");
            }
        }

        public static XDocument Load()
        {
            return XDocument.Load(FilePath);
        }

        /// <summary>
        /// The Server element of the given URL; an unknown URL fails as an unreachable server.
        /// </summary>
        public static XElement Server(XDocument doc, string url)
        {
            XElement server = doc.Root.Elements("Server").FirstOrDefault(s =>
                string.Equals(Attr(s, "url").TrimEnd('/'), (url ?? "").TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
            if (server == null)
                throw new TeamFoundationServerException(string.Format("The server {0} could not be reached.", url));
            return server;
        }

        public static string Attr(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? "" : attribute.Value;
        }

        public static XElement Named(XElement parent, string elementName, string name, string kind)
        {
            XElement found = parent.Elements(elementName).FirstOrDefault(e => Attr(e, "name") == name);
            if (found == null)
                throw new TeamFoundationServerException(string.Format("The {0} {1} does not exist.", kind, name));
            return found;
        }
    }

    public class TeamFoundationServerException : Exception
    {
        public TeamFoundationServerException(string message) : base(message)
        {
        }
    }
}
