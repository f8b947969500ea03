// Stands in for Microsoft.TeamFoundation.Client: a server is an entry of the stand-in's XML file.
using System;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Server;

namespace Microsoft.TeamFoundation.Client
{
    public static class TeamFoundationServerFactory
    {
        public static TeamFoundationServer GetServer(string url)
        {
            return new TeamFoundationServer(url);
        }
    }

    public class TeamFoundationServer
    {
        private readonly string _name;

        public TeamFoundationServer(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        internal XElement Data()
        {
            return StubData.Server(StubData.Load(), _name);
        }

        /// <summary>
        /// Fails when the file holds no server of this URL.
        /// </summary>
        public void Authenticate()
        {
            Data();
        }

        public string AuthenticatedUserName
        {
            get { return StubData.Attr(Data(), "userName"); }
        }

        public string AuthenticatedUserDisplayName
        {
            get { return StubData.Attr(Data(), "userDisplayName"); }
        }

        public object GetService(Type serviceType)
        {
            // The real TeamFoundationServer also serves other types, such as WorkItemStore; this
            // stub gives null for every type except these two.
            if (serviceType == typeof(ICommonStructureService) || serviceType == typeof(IGroupSecurityService))
                return new StructureAndSecurityService(this);
            return null;
        }
    }
}
