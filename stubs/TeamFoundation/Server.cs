// Stands in for Microsoft.TeamFoundation.Server: projects, application groups and identities
// come from the stand-in's XML file.
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Client;

namespace Microsoft.TeamFoundation.Server
{
    public interface ICommonStructureService
    {
        ProjectInfo GetProjectFromName(string projectName);
    }

    public interface IGroupSecurityService
    {
        Identity[] ListApplicationGroups(string projectUri);
        Identity ReadIdentity(SearchFactor factor, string factorValue, QueryMembership queryMembership);
    }

    /// <summary>
    /// This stub's SearchFactor has Sid only; the real enum also has AccountName and other factors.
    /// </summary>
    public enum SearchFactor { Sid }

    public enum QueryMembership { None, Direct, Expanded }

    public enum IdentityType { InvalidIdentity, UnknownIdentityType, WindowsUser, WindowsGroup, ApplicationGroup }

    public class ProjectInfo
    {
        /// <summary>
        /// URIs here end in the project's name; real team project URIs end in a GUID.
        /// </summary>
        public const string URI_PREFIX = "vstfs:///Classification/TeamProject/";

        public ProjectInfo(string name)
        {
            Uri = URI_PREFIX + name;
        }

        public string Uri { get; private set; }
    }

    public class Identity
    {
        public string Sid { get; set; }
        public string DisplayName { get; set; }
        public IdentityType Type { get; set; }
        public bool SecurityGroup { get; set; }
        public string[] Members { get; set; }
    }

    /// <summary>
    /// Projects are the server's Project elements; a project's Group elements are its application
    /// groups, whose Member elements name identities of the server by sid.
    /// </summary>
    internal class StructureAndSecurityService : ICommonStructureService, IGroupSecurityService
    {
        private readonly TeamFoundationServer _server;

        public StructureAndSecurityService(TeamFoundationServer server)
        {
            _server = server;
        }

        public ProjectInfo GetProjectFromName(string projectName)
        {
            return new ProjectInfo(StubData.Attr(StubData.Named(_server.Data(), "Project", projectName, "project"), "name"));
        }

        public Identity[] ListApplicationGroups(string projectUri)
        {
            string name = projectUri.StartsWith(ProjectInfo.URI_PREFIX) ? projectUri.Substring(ProjectInfo.URI_PREFIX.Length) : projectUri;
            XElement project = StubData.Named(_server.Data(), "Project", name, "project");
            return project.Elements("Group").Select(g => _toIdentity(g, IdentityType.ApplicationGroup, QueryMembership.None)).ToArray();
        }

        public Identity ReadIdentity(SearchFactor factor, string factorValue, QueryMembership queryMembership)
        {
            XElement server = _server.Data();
            XElement group = server.Elements("Project").Elements("Group").FirstOrDefault(g => StubData.Attr(g, "sid") == factorValue);
            if (group != null)
                return _toIdentity(group, IdentityType.ApplicationGroup, queryMembership);
            XElement identity = server.Elements("Identity").FirstOrDefault(i => StubData.Attr(i, "sid") == factorValue);
            if (identity == null)
                throw new TeamFoundationServerException(string.Format("The identity {0} does not exist.", factorValue));
            return _toIdentity(identity, (IdentityType)Enum.Parse(typeof(IdentityType), StubData.Attr(identity, "type")), queryMembership);
        }

        private static Identity _toIdentity(XElement element, IdentityType type, QueryMembership queryMembership)
        {
            Identity identity = new Identity();
            identity.Sid = StubData.Attr(element, "sid");
            identity.DisplayName = StubData.Attr(element, "displayName");
            identity.Type = type;
            identity.SecurityGroup = type != IdentityType.WindowsUser;
            // Here Expanded lists only the element's own Member sids, just as Direct does; in the
            // real service it also lists the members of nested groups.
            identity.Members = queryMembership == QueryMembership.None
                ? new string[0]
                : element.Elements("Member").Select(m => StubData.Attr(m, "sid")).ToArray();
            return identity;
        }
    }
}
