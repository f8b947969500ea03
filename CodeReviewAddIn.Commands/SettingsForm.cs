/*
 * Settings window over TFSService, working in levels: the selected server narrows the projects,
 * the selected project narrows the work item types, and the selected type decides which fields the
 * three mapping lists offer. Each _show step refills its own lists and then calls the next step
 * down, so a change at any level refreshes every level below it. Buttons call the service and then
 * show the changed level again. All of them run through FormBuilder.Run, so a refused change
 * leaves its message in the status line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInCore;
using AddInCore.Services;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Manages the team servers, projects and work item types of tspt.config, the default ones and
	/// the fields that CodeSnippet, Description and Resolution map to.
	/// </summary>
	public class SettingsForm : Form {
		/// <summary>
		/// The service comes from ServiceManager, so the services must be initialized, as Connect
		/// does, before this window opens.
		/// </summary>
		private ITFSService _tfs = ServiceManager.Instance.GetService<TFSService>(typeof(TFSService));
		private ListBox _servers = FormBuilder.Named(new ListBox(), "servers");
		private TextBox _serverName = FormBuilder.TextBox("serverName", false);
		private ListBox _projects = FormBuilder.Named(new ListBox(), "projects");
		/// <summary>
		/// _list is static, so it can be called from these field initializers, which run before the
		/// constructor.
		/// </summary>
		private ComboBox _availableProjects = _list("availableProjects");
		private ListBox _items = FormBuilder.Named(new ListBox(), "items");
		private ComboBox _availableItems = _list("availableItems");
		private Label _default = FormBuilder.Named(new Label(), "default");
		private ComboBox _codeSnippet = _list("codeSnippet");
		private ComboBox _description = _list("description");
		private ComboBox _resolution = _list("resolution");
		private Label _status = FormBuilder.Named(new Label(), "status");

		public SettingsForm() {
			TableLayoutPanel table = FormBuilder.Table(this, "Settings");
			FormBuilder.Row(table, "Team servers", _servers);
			FormBuilder.Row(table, "Server URL", _serverName,
				_button("addServer", "Add", delegate { _tfs.AddTeamServer(_serverName.Text); _showServers(); }),
				_button("deleteServer", "Delete", delegate { _tfs.DeleteTeamServer(_server); _showServers(); }));
			FormBuilder.Row(table, "Team projects", _projects);
			FormBuilder.Row(table, "Project", _availableProjects,
				_button("addProject", "Add", delegate { _tfs.AddTeamProject(_server, _availableProjects.Text); _showProjects(); }),
				_button("deleteProject", "Delete", delegate { _tfs.DeleteTeamProject(_server, _project); _showProjects(); }));
			FormBuilder.Row(table, "Work item types", _items);
			FormBuilder.Row(table, "Work item type", _availableItems,
				_button("addItem", "Add", delegate { _tfs.AddWorkItemType(_server, _project, _availableItems.Text); _showItems(); }),
				_button("deleteItem", "Delete", delegate { _tfs.DeleteTeamItem(_server, _project, _item); _showItems(); }));
			FormBuilder.Row(table, "Default", _default,
				_button("setDefault", "Set default", delegate { _tfs.SetDefaultSettings(_server, _project, _item); _showDefault(); }));
			FormBuilder.Row(table, "CodeSnippet field", _codeSnippet);
			FormBuilder.Row(table, "Description field", _description);
			FormBuilder.Row(table, "Resolution field", _resolution, _button("saveMapping", "Save mapping", _saveMapping));
			FormBuilder.Row(table, "", _status);

			_servers.SelectedIndexChanged += delegate { FormBuilder.Run(_status, _showProjects); };
			_projects.SelectedIndexChanged += delegate { FormBuilder.Run(_status, _showItems); };
			_items.SelectedIndexChanged += delegate { FormBuilder.Run(_status, _showMapping); };
			// _showDefault catches ApplicationException itself, so it runs outside Run; an
			// exception of another type from it leaves the constructor.
			FormBuilder.Run(_status, _showServers);
			_showDefault();
		}

		/// <summary>
		/// Each selection reads as null when nothing is selected, and the _show steps treat null as
		/// an empty level.
		/// </summary>
		private string _server {
			get { return _servers.SelectedItem as string; }
		}

		private string _project {
			get { return _projects.SelectedItem as string; }
		}

		private string _item {
			get { return _items.SelectedItem as string; }
		}

		private Button _button(string name, string text, Action action) {
			return FormBuilder.Button(name, text, delegate { FormBuilder.Run(_status, action); });
		}

		private static ComboBox _list(string name) {
			ComboBox combo = FormBuilder.Named(new ComboBox(), name);
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			return combo;
		}

		/// <summary>
		/// Through IList this works on the Items of both ListBox and ComboBox; clearing first means
		/// no earlier entries stay.
		/// </summary>
		private static void _fill(IList items, IEnumerable<string> values) {
			items.Clear();
			foreach (string value in values)
				items.Add(value);
		}

		private void _showServers() {
			_fill(_servers.Items, _tfs.GetTeamServers());
			_showProjects();
		}

		/// <summary>
		/// The configured projects of the chosen server, and the server's projects to add from.
		/// </summary>
		private void _showProjects() {
			// With no server selected, the list is emptied without asking the service.
			_fill(_projects.Items, _server == null ? new List<string>() : _tfs.GetTeamProjects(_server));
			// Lower levels are refreshed before the server's available projects are fetched, so if
			// that call fails they are already up to date.
			_showItems();
			List<string> available = new List<string>();
			if (_server != null)
				foreach (Project project in _tfs.GetAvailableTeamProjects(_server))
					available.Add(project.Name);
			_fill(_availableProjects.Items, available);
		}

		private void _showItems() {
			// A server and a project must both be selected; otherwise both type lists are emptied.
			bool chosen = _server != null && _project != null;
			_fill(_items.Items, chosen ? _tfs.GetTeamWorkItemTypes(_server, _project) : new List<string>());
			_showMapping();
			_fill(_availableItems.Items, chosen ? _tfs.GetAvailableTeamWorkItemTypes(_server, _project) : new List<string>());
		}

		/// <summary>
		/// The chosen type's fields to map to, and its saved mapping; none saved leaves them empty.
		/// </summary>
		private void _showMapping() {
			List<string> fields = _item == null ? new List<string>() : _tfs.GetTeamWorkItemFields(_server, _project, _item);
			foreach (ComboBox combo in new ComboBox[] { _codeSnippet, _description, _resolution })
				_fill(combo.Items, fields);
			if (_item == null)
				return;
			try {
				CodeReviewMapper mapper = (CodeReviewMapper)_tfs.GetMapping(typeof(CodeReviewMapper), _server, _project, _item);
				// On these drop-down lists, setting Text selects the matching field; a saved name
				// that is not among the freshly filled fields leaves that list unselected.
				_codeSnippet.Text = mapper.GetCodeSnippetMapping();
				_description.Text = mapper.GetDescriptionMapping();
				_resolution.Text = mapper.GetResolutionMapping();
			}
			catch (MappingsNotExistException) {
			}
		}

		private void _showDefault() {
			try {
				ITeamSettings settings = _tfs.GetDefaultSetting();
				// With server tfs01, project Alpha and type Bug, this shows "tfs01 / Alpha / Bug".
				_default.Text = string.Format("{0} / {1} / {2}", settings.DefaultServer, settings.DefaultProject, settings.DefaultItem);
			}
			catch (ApplicationException ex) {
				// Any ApplicationException, as every exception of AddInCore.Services is, becomes
				// the Default row's text.
				_default.Text = ex.Message;
			}
		}

		private void _saveMapping() {
			// Built from the current selections, each null when unselected; a list with nothing
			// chosen passes an empty string.
			CodeReviewMapper mapper = new CodeReviewMapper(_server, _project, _item);
			mapper.SetCodeSnippet(_codeSnippet.Text);
			mapper.SetDescription(_description.Text);
			mapper.SetResolution(_resolution.Text);
			_tfs.SaveMapping(mapper);
			_status.Text = "The mapping is saved.";
		}
	}
}
