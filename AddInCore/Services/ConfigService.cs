/*
 * Keeps an XML settings document in memory and writes each change to a file under the machine-wide
 * application data folder. The document holds a tree of Server, Project and Item elements carrying
 * is_default flags, plus field mappings under CodeReviewAddIn keyed by server, project and item.
 * InitializeService must run first: it creates the folder tree and then loads the file or writes a
 * fresh template, which fills _config. Every other method reads or edits _config. Lookups build
 * XPath queries through _toXPathLiteral and then walk ChildNodes, comparing element names without
 * regard to case. Each mutating public method calls _save once its edit succeeds, so the file is
 * rewritten in full.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace AddInCore.Services
{
    public class ConfigService : AbstractService, IConfigService
    {
        #region Members
        /// <summary>
        /// File name of the XML settings document; it is combined with _configDirPath in the static
        /// constructor.
        /// </summary>
        private const string CONFIG_FILE_NAME = "tspt.config";
        private const string DATA_FOLDER_NAME = "Team System Power Tools";
        private const string CONFIG_FOLDER_NAME = "Configurations";
        private const string RULES_FOLDER_NAME = "Rules";
        private const string CUSTOM_RULE_FOLDER_NAME = "Custom Rules";
        private const string TEMPLATE_RULE_FOLDER_NAME = "Template Rules";

        /// <summary>
        /// The path fields are static and set once per process, so every instance and every
        /// property reads the same locations.
        /// </summary>
        private static string _configDirPath;
        private static string _configFilePath;
        private static string _customRuleDirPath;
        private static string _templateRuleDirPath;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds all four paths before any instance exists. Nothing is created on disk here;
        /// InitializeService does that.
        /// </summary>
        static ConfigService()
        {
            // CommonApplicationData is shared by all users of the machine, so every account reads
            // and writes the same configuration file.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            _configDirPath = Path.Combine(Path.Combine(folder, DATA_FOLDER_NAME), CONFIG_FOLDER_NAME);
            _configFilePath = Path.Combine(_configDirPath, CONFIG_FILE_NAME);
            // The rule folders are siblings of the configuration folder: F\DATA\Rules\Custom Rules
            // and F\DATA\Rules\Template Rules, where F is the common data folder and DATA is
            // DATA_FOLDER_NAME.
            _customRuleDirPath = Path.Combine(Path.Combine(Path.Combine(folder, DATA_FOLDER_NAME), RULES_FOLDER_NAME), CUSTOM_RULE_FOLDER_NAME);
            _templateRuleDirPath = Path.Combine(Path.Combine(Path.Combine(folder, DATA_FOLDER_NAME), RULES_FOLDER_NAME), TEMPLATE_RULE_FOLDER_NAME);
        }
        #endregion

        #region Member variables
        /// <summary>
        /// Null until InitializeService loads or creates the file, so every method that touches it
        /// requires that call first. One instance owns one document; saves from separate instances
        /// overwrite each other's file.
        /// </summary>
        private XmlDocument _config = null;
        #endregion

        #region IConfigService Members

        /// <summary>
        /// Read a server-project-item accessor and look for the item's fields mapping.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name</param>
        /// <param name="item">The item type name</param>
        /// <returns>A code review mapper configure object</returns>
        public CodeReviewMapper GetCodeReviewAddInMapping(string server, string project, string item)
        {
            // XPath attribute comparison is exact and case-sensitive, so "Alpha" does not match a
            // stored "alpha". Each value goes through _toXPathLiteral, so a quote inside a name
            // cannot end the literal early.
            string xpath = string.Format("/Configuration/CodeReviewAddIn/Mappings[@server={0}][@project={1}][@item={2}]", _toXPathLiteral(server), _toXPathLiteral(project), _toXPathLiteral(item));
            // If several Mappings elements match, SelectSingleNode returns the first one in
            // document order.
            XmlNode node = _config.SelectSingleNode(xpath);

            // A freshly created file holds one Mappings element whose three attributes are empty
            // strings. Only a lookup with three empty names finds it; any other combination throws
            // here until SaveCodeReviewMapping adds it.
            if (node == null)
                throw new MappingsNotExistException();

            // The values read back equal the requested ones, because the XPath match is exact.
            // Each one is expected to be present on a matched node.
            CodeReviewMapper codeReviewMapper = new CodeReviewMapper(node.Attributes["server"].Value,
                                                                    node.Attributes["project"].Value,
                                                                    node.Attributes["item"].Value);

            //Iterate all mappings
            foreach (XmlNode element in node.ChildNodes)
            {
                // Child names are matched without regard to case, and any other child, such as an
                // XML comment named "#comment", is skipped. Each recognised child is expected to
                // carry a target attribute.
                if (string.Compare(element.Name, "CodeSnippet", true) == 0)
                {
                    codeReviewMapper.SetCodeSnippet(element.Attributes["target"].Value);
                }
                else if (string.Compare(element.Name, "Description", true) == 0)
                {
                    codeReviewMapper.SetDescription(element.Attributes["target"].Value);
                }
                else if (string.Compare(element.Name, "Resolution", true) == 0)
                {
                    codeReviewMapper.SetResolution(element.Attributes["target"].Value);
                }
            }

            // A child that is absent from the node is never set on the returned mapper.
            return codeReviewMapper;
        }

        /// <summary>
        /// Save the mapping of three fields: CodeSnippet, Description and Resolution
        /// </summary>
        /// <remarks>
        /// Save logic:
        /// 1. If the node of specific server/project/item already exists, this method will overwrite old value with new one.
        /// 2. If not, this method will create a new node and insert that to the configure file.
        /// </remarks>
        /// <param name="codeReviewMapper">The mapping configure object</param>
        public void SaveCodeReviewMapping(CodeReviewMapper codeReviewMapper)
        {
            // This is the same exact-match query that GetCodeReviewAddInMapping uses, so a mapping
            // saved here can be read back with the same three names.
            string xpath = string.Format("/Configuration/CodeReviewAddIn/Mappings[@server={0}][@project={1}][@item={2}]", _toXPathLiteral(codeReviewMapper.Server), _toXPathLiteral(codeReviewMapper.Project), _toXPathLiteral(codeReviewMapper.Item));
            XmlNode mappingsNode = _config.SelectSingleNode(xpath);

            // New mappings are appended rather than merged. Because the lookup is case-sensitive,
            // saving "Alpha" when "alpha" exists creates a second element.
            if (mappingsNode == null)
            {
                //if this server/project/item has not been set yet

                XmlElement mappings = _config.CreateElement("Mappings");

                XmlAttribute server = _config.CreateAttribute("server");
                XmlAttribute project = _config.CreateAttribute("project");
                XmlAttribute item = _config.CreateAttribute("item");

                server.Value = codeReviewMapper.Server;
                project.Value = codeReviewMapper.Project;
                item.Value = codeReviewMapper.Item;

                mappings.Attributes.Append(server);
                mappings.Attributes.Append(project);
                mappings.Attributes.Append(item);

                // The three children are appended in the order CodeSnippet, Description,
                // Resolution. The reader walks children by name, so this order is for readability
                // only.
                XmlElement codeSnippet = _config.CreateElement("CodeSnippet");
                XmlElement description = _config.CreateElement("Description");
                XmlElement resolution = _config.CreateElement("Resolution");

                XmlAttribute codeSnippetTarget = _config.CreateAttribute("target");
                XmlAttribute descriptionTarget = _config.CreateAttribute("target");
                XmlAttribute resolutionTarget = _config.CreateAttribute("target");

                codeSnippetTarget.Value = codeReviewMapper.GetCodeSnippetMapping();
                descriptionTarget.Value = codeReviewMapper.GetDescriptionMapping();
                resolutionTarget.Value = codeReviewMapper.GetResolutionMapping();

                codeSnippet.Attributes.Append(codeSnippetTarget);
                description.Attributes.Append(descriptionTarget);
                resolution.Attributes.Append(resolutionTarget);

                mappings.AppendChild(codeSnippet);
                mappings.AppendChild(description);
                mappings.AppendChild(resolution);

                // Requires the CodeReviewAddIn element, which the template written by
                // _createConfigFile always contains.
                xpath = "/Configuration/CodeReviewAddIn";
                XmlNode node = _config.SelectSingleNode(xpath);

                // The new node is placed after any existing Mappings, so earlier entries keep
                // their position. Nothing reaches disk until _save below.
                node.AppendChild(mappings);
            }
            else
            {
                //Modify the mapping of this server/project/item

                //Set server, project & Item attribute
                mappingsNode.Attributes["server"].Value = codeReviewMapper.Server;
                // These values equal what the XPath matched, so these assignments leave the stored
                // text unchanged.
                mappingsNode.Attributes["project"].Value = codeReviewMapper.Project;
                mappingsNode.Attributes["item"].Value = codeReviewMapper.Item;

                // Only existing child elements are updated. If one of the three children is
                // absent, it stays absent, and that target is not stored.
                foreach (XmlNode element in mappingsNode.ChildNodes)
                {
                    if (string.Compare(element.Name, "CodeSnippet", true) == 0)
                    {
                        element.Attributes["target"].Value = codeReviewMapper.GetCodeSnippetMapping();
                    }
                    else if (string.Compare(element.Name, "Description", true) == 0)
                    {
                        element.Attributes["target"].Value = codeReviewMapper.GetDescriptionMapping();
                    }
                    else if (string.Compare(element.Name, "Resolution", true) == 0)
                    {
                        element.Attributes["target"].Value = codeReviewMapper.GetResolutionMapping();
                    }
                }
            }

            // Saves on both branches, writing the whole document to disk.
            _save();
        }

        /// <summary>
        /// Get the default settings held in the configure file which should be setup by administrator.
        /// </summary>
        /// <returns>A current settings object</returns>
        public ITeamSettings GetDefaultSetting()
        {
            // Each step depends on the one before it: the default project is looked up under the
            // default server, and the default item under both.
            ITeamSettings settings = new TeamSettings();

            settings.DefaultServer = _getDefaultServer();
            // Throws BadConfigFileException if the named server element is absent, and
            // NoDefaultSettingsException if none of its projects is flagged.
            settings.DefaultProject = _getDefaultProject(settings.DefaultServer);
            // Same two exceptions as the project step, this time for the Item elements of the
            // chosen project.
            settings.DefaultItem = _getDefaultItem(settings.DefaultServer, settings.DefaultProject);

            return settings;
        }

        /// <summary>
        /// Get default team item from configure file
        /// </summary>
        /// <param name="server">server name</param>
        /// <param name="project">project name</param>
        /// <returns>item type name</returns>
        private string _getDefaultItem(string server, string project)
        {
            // Exact-match lookup. A default server name read from the file always matches it,
            // because it came from the same attribute.
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]/Project[@name={1}]", _toXPathLiteral(server), _toXPathLiteral(project));
            XmlNode projectNode = _config.SelectSingleNode(xpath);

            if (projectNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in projectNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Item", true) == 0)
                {
                    // The flag is compared to "1" only; any other text counts as not default. If
                    // several items are flagged, the first in document order wins.
                    if (string.Compare(element.Attributes["is_default"].Value, "1", true) == 0)
                    {
                        return element.Attributes["name"].Value;
                    }
                }
            }

            // Reached when the project has no Item children, or when none of them carries
            // is_default="1".
            throw new NoDefaultSettingsException();
        }

        /// <summary>
        /// Get default team project from configure file
        /// </summary>
        /// <param name="server">server name</param>
        /// <returns>project name</returns>
        private string _getDefaultProject(string server)
        {
            // Finds the server element by its exact name, as returned by _getDefaultServer.
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]", _toXPathLiteral(server));
            XmlNode serverNode = _config.SelectSingleNode(xpath);

            if (serverNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in serverNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Project", true) == 0)
                {
                    if (string.Compare(element.Attributes["is_default"].Value, "1", true) == 0)
                    {
                        return element.Attributes["name"].Value;
                    }
                }
            }

            // Reached when no Project child of this server is flagged as the default.
            throw new NoDefaultSettingsException();
        }

        /// <summary>
        /// Get default team server from configure file
        /// </summary>
        /// <returns>server name</returns>
        private string _getDefaultServer()
        {
            // The root-level container is required; if it is absent, the file counts as malformed
            // rather than merely lacking a default.
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in serversNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Server", true) == 0)
                {
                    // Every Server child is expected to carry an is_default attribute.
                    // AddTeamServer always writes one, with "0".
                    if (string.Compare(element.Attributes["is_default"].Value, "1", true) == 0)
                    {
                        return element.Attributes["name"].Value;
                    }
                }
            }

            throw new NoDefaultSettingsException();
        }

        /// <summary>
        /// Set default server, project and item to configure file.
        /// </summary>
        /// <param name="server">server name</param>
        /// <param name="project">project name</param>
        /// <param name="item">item name</param>
        /// <exception cref="BadConfigFileException">Thrown when configure file has something wrong.</exception>
        public void SetDefaultSettings(string server, string project, string item)
        {
            // Order matters: each step clears the old flags before setting the new one. All three
            // edits are held in memory and saved once below.
            this._setDefaultServer(server);
            this._setDefaultProject(server, project);
            this._setDefaultItem(server, project, item);

            // If any step above throws, this save is not reached. The file keeps its previous
            // content, while _config still holds the flags changed before the throw.
            this._save();
        }

        /// <summary>
        /// Set default item to a specific project in configure file
        /// </summary>
        /// <param name="server">server name</param>
        /// <param name="project">project name</param>
        /// <param name="item">item name</param>
        private void _setDefaultItem(string server, string project, string item)
        {
            // Clears is_default on every Item under every Server and Project in the file, not only
            // under this server. This keeps a single flagged item file-wide.
            this._clearDefaultItem(server);

            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]/Project[@name={1}]", _toXPathLiteral(server), _toXPathLiteral(project));
            XmlNode projectNode = _config.SelectSingleNode(xpath);

            if (projectNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in projectNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Item", true) == 0)
                {
                    // Unlike the XPath lookup above, the item name here is matched without regard
                    // to case. "bug" and "Bug" both get flagged, and if no item matches, none
                    // stays flagged.
                    if (string.Compare(element.Attributes["name"].Value, item, true) == 0)
                    {
                        element.Attributes["is_default"].Value = "1";
                    }
                }
            }
        }

        /// <summary>
        /// Walks three levels (TeamServers, Server, Project, Item) and writes "0" to each Item it
        /// finds. The server argument is not read by the body.
        /// </summary>
        private void _clearDefaultItem(string server)
        {
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode serverElement in serversNode.ChildNodes)
            {
                if (string.Compare(serverElement.Name, "Server", true) == 0)
                {
                    if (serverElement.HasChildNodes)
                    {
                        foreach (XmlNode projectElement in serverElement.ChildNodes)
                        {
                            if (string.Compare(projectElement.Name, "Project", true) == 0)
                            {
                                //If item element exists, set is_default node to 0
                                if (projectElement.HasChildNodes)
                                {
                                    foreach (XmlNode itemElement in projectElement.ChildNodes)
                                    {
                                        if (string.Compare(itemElement.Name, "Item", true) == 0)
                                        {
                                            itemElement.Attributes["is_default"].Value = "0";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set default project to a specific server in configure file.
        /// </summary>
        /// <param name="server">server name</param>
        /// <param name="project">project name</param>
        private void _setDefaultProject(string server, string project)
        {
            // Resets is_default on every Project in the file before flagging the chosen one. This
            // mirrors _clearDefaultItem.
            this._clearDefaultProject(server);

            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]", _toXPathLiteral(server));
            XmlNode serverNode = _config.SelectSingleNode(xpath);

            if (serverNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in serverNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Project", true) == 0)
                {
                    if (string.Compare(element.Attributes["name"].Value, project, true) == 0)
                    {
                        element.Attributes["is_default"].Value = "1";
                    }
                }
            }
        }

        /// <summary>
        /// Writes "0" to the is_default attribute of every Project under every Server. Each Project
        /// is expected to carry that attribute.
        /// </summary>
        private void _clearDefaultProject(string server)
        {
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode serverElement in serversNode.ChildNodes)
            {
                if (string.Compare(serverElement.Name, "Server", true) == 0)
                {
                    if (serverElement.HasChildNodes)
                    {
                        foreach (XmlNode projectElement in serverElement.ChildNodes)
                        {
                            if (string.Compare(projectElement.Name, "Project", true) == 0)
                            {
                                projectElement.Attributes["is_default"].Value = "0";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set default server to configure file.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <exception cref="BadConfigFileException">Thrown when configure file has something wrong.</exception>
        private void _setDefaultServer(string server)
        {
            // Unlike projects and items, servers are cleared and set in a single pass. Each Server
            // gets "1" or "0" depending on whether its name matches.
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode element in serversNode.ChildNodes)
            {
                if (string.Compare(element.Name, "Server", true) == 0)
                {
                    // The match ignores case, so with servers "alpha" and "ALPHA", both become
                    // default. If no name matches, every server ends at "0".
                    if (string.Compare(element.Attributes["name"].Value, server, true) == 0)
                    {
                        element.Attributes["is_default"].Value = "1";
                    }
                    else
                    {
                        // Writing "0" to non-matching servers keeps at most one default (case
                        // aside), with no separate clear step.
                        element.Attributes["is_default"].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Get the list of existing team item types of specific server and project.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name</param>
        /// <returns>A list of item type names</returns>
        public List<string> GetTeamWorkItemTypes(string server, string project)
        {
            // An exact, case-sensitive match on both server and project names. The result lists
            // names in document order.
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]/Project[@name={1}]", _toXPathLiteral(server), _toXPathLiteral(project));
            XmlNode projectNode = _config.SelectSingleNode(xpath);
            List<string> itemNames = new List<string>();

            // A missing server or project yields an empty list rather than an exception. This
            // differs from GetTeamServers, which throws.
            if (projectNode == null)
                return itemNames;

            foreach (XmlNode node in projectNode.ChildNodes)
            {
                if (string.Compare(node.Name, "Item", true) == 0)
                {
                    itemNames.Add(node.Attributes["name"].Value);
                }
            }

            return itemNames;
        }

        /// <summary>
        /// Get the list of existing team projects by a given server.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <returns>A list of project names</returns>
        public List<string> GetTeamProjects(string server)
        {
            List<string> projectNames = new List<string>();
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]", _toXPathLiteral(server));

            XmlNode serverNode = _config.SelectSingleNode(xpath);

            if (serverNode == null)
                return projectNames;

            foreach (XmlNode node in serverNode.ChildNodes)
            {
                if (string.Compare(node.Name, "Project", true) == 0)
                {
                    projectNames.Add(node.Attributes["name"].Value);
                }
            }

            return projectNames;
        }

        /// <summary>
        /// Get the list of existing team servers
        /// </summary>
        /// <returns>A list of team server names</returns>
        public List<string> GetTeamServers()
        {
            // Unlike the project and item lists, a missing TeamServers element throws here,
            // because the file structure itself is broken.
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            List<string> serverNames = new List<string>();

            // The empty list created above is discarded when the container is missing.
            if (serversNode == null)
                throw new BadConfigFileException();

            foreach (XmlNode node in serversNode.ChildNodes)
            {
                if (string.Compare(node.Name, "Server", true) == 0)
                {
                    serverNames.Add(node.Attributes["name"].Value);
                }
            }

            return serverNames;
        }

        /// <summary>
        /// Add WorkItemTypeName element of specific server and project to configure file.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name</param>
        /// <param name="itemType">The item type name</param>
        public void AddWorkItemType(string server, string project, string itemType)
        {
            // Empty strings are rejected as well as null. The check happens before _config is
            // touched, so nothing changes on bad input.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            if (string.IsNullOrEmpty(project))
                throw new ArgumentNullException("Project name cannot be null or empty");

            if (string.IsNullOrEmpty(itemType))
                throw new ArgumentNullException("Item name cannot be null or empty");

            // The server and project must already exist with exactly these names; this method
            // never creates them.
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]/Project[@name={1}]", _toXPathLiteral(server), _toXPathLiteral(project));
            XmlNode projectNode = _config.SelectSingleNode(xpath);
            if (projectNode == null)
                throw new CannotFindTeamServerException(server);

            //Duplication validation
            foreach (XmlNode node in projectNode.ChildNodes)
            {
                // The duplicate test ignores case, while the lookup above does not. Adding "Bug"
                // when "bug" exists throws DuplicatedTeamItemException.
                if (string.Compare(node.Name, "Item", true) == 0)
                {
                    if (string.Compare(node.Attributes["name"].Value, itemType, true) == 0)
                        throw new DuplicatedTeamItemException(itemType);
                }
            }


            // XmlDocument.NamespaceURI is empty, so the element is in no namespace and matches the
            // unprefixed XPath queries used throughout.
            XmlNode newItemNode = _config.CreateNode(XmlNodeType.Element, "Item", _config.NamespaceURI);
            XmlAttribute nameAttribute = _config.CreateAttribute("name");
            XmlAttribute isDefaultAttribute = _config.CreateAttribute("is_default");

            nameAttribute.Value = itemType;
            // New entries never become the default. SetDefaultSettings must be called to flag
            // them.
            isDefaultAttribute.Value = "0";

            newItemNode.Attributes.Append(nameAttribute);
            newItemNode.Attributes.Append(isDefaultAttribute);

            // The item is appended after existing items, so list order reflects the order of
            // addition.
            projectNode.AppendChild(newItemNode);

            this._save();
        }

        /// <summary>
        /// Add ProjectName element of specific server to configure file.
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name</param>
        public void AddTeamProject(string server, string project)
        {
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            if (string.IsNullOrEmpty(project))
                throw new ArgumentNullException("Project name cannot be null or empty");

            // Exact-match lookup of the parent server. A server that differs only in case is
            // reported as missing.
            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]", _toXPathLiteral(server));
            XmlNode serverNode = _config.SelectSingleNode(xpath);
            if (serverNode == null)
                throw new CannotFindTeamServerException(server);

            //Duplication validation
            foreach (XmlNode node in serverNode.ChildNodes)
            {
                if (string.Compare(node.Name, "Project", true) == 0)
                {
                    // Case-insensitive duplicate check. For example, adding "Web" under a server
                    // that holds "web" throws DuplicatedTeamProjectException.
                    if (string.Compare(node.Attributes["name"].Value, project, true) == 0)
                        throw new DuplicatedTeamProjectException(project);
                }
            }

            //Create node
            XmlNode newProjectNode = _config.CreateNode(XmlNodeType.Element, "Project", _config.NamespaceURI);
            XmlAttribute nameAttribute = _config.CreateAttribute("name");
            XmlAttribute isDefaultAttribute = _config.CreateAttribute("is_default");

            nameAttribute.Value = project;
            // The project starts with is_default "0", so adding it never changes the current
            // default project.
            isDefaultAttribute.Value = "0";

            newProjectNode.Attributes.Append(nameAttribute);
            newProjectNode.Attributes.Append(isDefaultAttribute);

            //Save data
            serverNode.AppendChild(newProjectNode);

            this._save();
        }

        /// <summary>
        /// Remove Item element from configure file
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name</param>
        /// <param name="itemName">The item name which will be removed.</param>
        public void DeleteTeamItem(string server, string project, string itemName)
        {
            // Arguments are validated before any lookup, so invalid input leaves both the document
            // and the file untouched.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            if (string.IsNullOrEmpty(project))
                throw new ArgumentNullException("Project name cannot be null or empty");

            if (string.IsNullOrEmpty(itemName))
                throw new ArgumentNullException("Item name cannot be null or empty");

            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]/Project[@name={1}]", _toXPathLiteral(server), _toXPathLiteral(project));
            XmlNode projectNode = _config.SelectSingleNode(xpath);
            // Thrown when the server or project path is not found by exact name.
            if (projectNode == null)
                throw new CannotFindTeamItemException(server);

            //Delete item matching the given name
            for (int i = 0; i < projectNode.ChildNodes.Count; i++)
            {
                // The loop indexes the live ChildNodes collection. Returning right after
                // RemoveChild keeps the index from running past the shifted list.
                if (string.Compare(projectNode.ChildNodes[i].Name, "Item", true) == 0)
                {
                    if (string.Compare(projectNode.ChildNodes[i].Attributes["name"].Value, itemName, true) == 0)
                    {
                        // Only the first match is removed.
                        projectNode.RemoveChild(projectNode.ChildNodes[i]);
                        this._save();
                        return;
                    }
                }
            }

            // Reached when no Item matches by name (case ignored). Nothing has been changed or
            // saved at this point.
            throw new ApplicationException(string.Format("Could not remove {0} item.",itemName));
        }

        /// <summary>
        /// Remove ProjectName element from configure file
        /// </summary>
        /// <param name="server">The server name</param>
        /// <param name="project">The project name which will be removed</param>
        public void DeleteTeamProject(string server, string project)
        {
            // Removing a project also removes all of its Item children, including any default flag
            // they held.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            if (string.IsNullOrEmpty(project))
                throw new ArgumentNullException("Project name cannot be null or empty");

            string xpath = string.Format("/Configuration/TeamServers/Server[@name={0}]", _toXPathLiteral(server));
            XmlNode serverNode = _config.SelectSingleNode(xpath);
            if (serverNode == null)
                throw new CannotFindTeamServerException(server);

            //Delete project matching the given name
            for (int i = 0; i < serverNode.ChildNodes.Count; i++)
            {
                if (string.Compare(serverNode.ChildNodes[i].Name, "Project", true) == 0)
                {
                    if (string.Compare(serverNode.ChildNodes[i].Attributes["name"].Value, project, true) == 0)
                    {
                        // If the removed project was the default, no project stays flagged, and
                        // GetDefaultSetting then throws NoDefaultSettingsException until a new
                        // default is set.
                        serverNode.RemoveChild(serverNode.ChildNodes[i]);
                        this._save();
                        return;
                    }
                }
            }

            // Reached when the server holds no Project with this name. The document is left
            // unchanged.
            throw new ApplicationException(string.Format("Could not remove {0} project.",project));
        }

        /// <summary>
        /// Remove ServerName element from configure file
        /// </summary>
        /// <param name="server">The server name which will be removed.</param>
        public void DeleteTeamServer(string server)
        {
            // Only the server name is required; the whole subtree under the matching Server is
            // dropped.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            //Delete server matching the given name
            for (int i = 0; i < serversNode.ChildNodes.Count; i++)
            {
                // Every child of TeamServers is expected to carry a name attribute. The first
                // match, compared without regard to case, is the one removed.
                if (string.Compare(serversNode.ChildNodes[i].Attributes["name"].Value, server, true) == 0)
                {
                    // The server and all of its projects, items and default flags are removed
                    // together.
                    serversNode.RemoveChild(serversNode.ChildNodes[i]);
                    this._save();
                    return;
                }
            }

            // Reached when no server name matches. Nothing is saved.
            throw new ApplicationException(string.Format("Could not remove {0} server.", server));
        }

        /// <summary>
        /// Update configures for new team server.
        /// </summary>
        /// <param name="server">The server could be inner ip address or an url</param>
        /// <exception cref="BadConfigFileException">Thrown when configure file has something wrong.</exception>
        /// <exception cref="DuplicatedTeamServerException">Thrown when server's name has already existed.</exception>
        public void AddTeamServer(string server)
        {
            // The server text is stored as given. No check is made that it is reachable or well
            // formed.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("Server name cannot be null or empty");

            //Add a new physical node for new server
            string xpath = "/Configuration/TeamServers";
            XmlNode serversNode = _config.SelectSingleNode(xpath);

            if (serversNode == null)
                throw new BadConfigFileException();

            //Duplication validation
            foreach (XmlNode node in serversNode.ChildNodes)
            {
                if (string.Compare(node.Name, "Server", true) == 0)
                {
                    // Duplicate detection ignores case, so "Alpha" is refused when "alpha" is
                    // already listed.
                    if (string.Compare(node.Attributes["name"].Value, server, true) == 0)
                        throw new DuplicatedTeamServerException(server);
                }
            }

            // The new Server has no Project children. The project and item lists return empty for
            // it until AddTeamProject adds some.
            XmlNode newServerNode = _config.CreateNode(XmlNodeType.Element, "Server", _config.NamespaceURI);
            XmlAttribute nameAttribute = _config.CreateAttribute("name");
            XmlAttribute isDefaultAttribute = _config.CreateAttribute("is_default");

            nameAttribute.Value = server;
            isDefaultAttribute.Value = "0";

            newServerNode.Attributes.Append(nameAttribute);
            newServerNode.Attributes.Append(isDefaultAttribute);

            serversNode.AppendChild(newServerNode);

            // The new server is appended last and saved immediately; is_default is "0", so the
            // current default is kept.
            this._save();
        }

        /// <summary>
        /// Console path of configure file directory
        /// </summary>
        public string ConfigurationDirectoryPath
        {
            // Returns the path fixed in the static constructor. The directory exists only after
            // InitializeService has run.
            get { return _configDirPath; }
        }

        /// <summary>
        /// Console path of configure file
        /// </summary>
        public string ConfigurationFilePath
        {
            get { return _configFilePath; }
        }

        /// <summary>
        /// Console path of 'Custom Rules' folder
        /// </summary>
        public string CustomRulesDirectoryPath
        {
            get { return _customRuleDirPath; }
        }

        /// <summary>
        /// Console path of 'Template Rules' folder
        /// </summary>
        public string TemplateRulesDirectoryPath
        {
            get { return _templateRuleDirPath; }
        }

        #endregion

        #region IService Members

        /// <summary>
        /// Initialize function will setup the working environment for this configure service.
        /// </summary>
        public override void InitializeService()
        {
            // Base initialisation runs before any folder or file work.
            base.InitializeService();

            // These paths repeat the static constructor's composition, so the parent folders are
            // created before their children.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string dataFolder = Path.Combine(folder, DATA_FOLDER_NAME);
            string rulesFolder = Path.Combine(Path.Combine(folder, DATA_FOLDER_NAME), RULES_FOLDER_NAME);

            if (!Directory.Exists(dataFolder))
                Directory.CreateDirectory(dataFolder);

            if (!Directory.Exists(rulesFolder))
                Directory.CreateDirectory(rulesFolder);

            // Each folder is created only when missing, so repeated initialisation leaves existing
            // content alone.
            if (!Directory.Exists(_configDirPath))
                Directory.CreateDirectory(_configDirPath);

            if (!Directory.Exists(_customRuleDirPath))
                Directory.CreateDirectory(_customRuleDirPath);

            if (!Directory.Exists(_templateRuleDirPath))
                Directory.CreateDirectory(_templateRuleDirPath);



            // The existing file is loaded as is, never merged with the template. A file missing
            // TeamServers makes later calls throw BadConfigFileException.
            if (!File.Exists(_configFilePath))
                _createConfigFile();
            else
                _loadConfigFile();
        }

        #endregion

        #region Private helper methods
        /// <summary>
        /// Rewrites the whole file from _config. Every successful public edit calls this, so the
        /// disk copy matches memory after each call.
        /// </summary>
        private void _save()
        {
            // Overwrites any existing file at this path.
            _config.Save(_configFilePath);
        }

        /// <summary>
        /// Build an XPath string literal that matches the given value exactly.
        /// </summary>
        private static string _toXPathLiteral(string value)
        {
            // A null value is treated as empty, producing the literal ''.
            if (value == null)
                value = string.Empty;

            // Plain case: no apostrophe, so single quotes suffice. For example, Alpha becomes
            // 'Alpha'.
            if (value.IndexOf('\'') < 0)
                return "'" + value + "'";

            // Has an apostrophe but no double quote, so double quotes are used. For example,
            // O'Neil becomes "O'Neil".
            if (value.IndexOf('"') < 0)
                return "\"" + value + "\"";

            // Both quote kinds are present, so the value is split around each apostrophe, and the
            // apostrophe is re-inserted as "'". For example, a'b"c becomes concat('a',"'",'b"c'),
            // which XPath rebuilds into the original string.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Load configure file which physically exists
        /// </summary>
        private void _loadConfigFile()
        {
            // A new document replaces any previous one. Load throws if the file is not well-formed
            // XML.
            _config = new XmlDocument();
            _config.Load(_configFilePath);
        }

        /// <summary>
        /// Create a new configure file
        /// </summary>
        private void _createConfigFile()
        {
            // Used only when the file does not exist; the template below becomes both the
            // in-memory document and the file.
            _config = new XmlDocument();

            // The template provides the Properties, TeamServers and CodeReviewAddIn containers
            // that later lookups require, plus one Mappings entry with empty attributes.
            string strXmlDoc = "<?xml version=\"1.0\"?>" +
                               "<Configuration>" +
                               "\t<Properties>" +
                               "\t</Properties>" +
                               "\t<TeamServers>" +
                               "\t</TeamServers>" +
                               " <CodeReviewAddIn>" +
                                "    <Mappings server=\"\" project=\"\" item=\"\">" +
                                "  <CodeSnippet target=\"\" />" +
                                " <Description target=\"\" />" +
                                " <Resolution target=\"\" />" +
                                " </Mappings>" +
                                "  </CodeReviewAddIn>" +
                               "</Configuration>";

            // XmlDocument drops the whitespace between elements by default, so the tabs and spaces
            // here do not become child nodes.
            _config.LoadXml(strXmlDoc);

            // Written at once, so the next InitializeService loads this file instead of recreating
            // it.
            _config.Save(_configFilePath);
        }
        #endregion
    }
}
