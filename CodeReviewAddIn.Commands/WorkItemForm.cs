/*
 * Creates a new work item for the default server, project and type, then adds one row for each
 * field the service returns for Title and the three mapped names. Each row is prefilled with the
 * code, description or resolution passed in. If a setup step throws, the rows built so far stay
 * and the status line shows the error and where the defaults are set. Save is disabled only when
 * the work item itself was not created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInCore;
using AddInCore.Services;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// A new work item of the default server, project and type: Title and the mapped fields,
	/// prefilled with the code, the rule's description and its resolution.
	/// </summary>
	public class WorkItemForm : Form {
		private WorkItem _item;
		private List<IGenericCtrl> _fields = new List<IGenericCtrl>();
		private Label _status = FormBuilder.Named(new Label(), "status");

		public WorkItemForm(string code, string description, string resolution) {
			TableLayoutPanel table = FormBuilder.Table(this, "Create work item");
			try {
				ITFSService tfs = ServiceManager.Instance.GetService<TFSService>(typeof(TFSService));
				ITeamSettings settings = tfs.GetDefaultSetting();
				CodeReviewMapper mapper = (CodeReviewMapper)tfs.GetMapping(typeof(CodeReviewMapper),
					settings.DefaultServer, settings.DefaultProject, settings.DefaultItem);
				_item = tfs.CreateWorkItem(settings.DefaultServer, settings.DefaultProject, settings.DefaultItem);
				Text = string.Format("Create work item: {0} / {1} / {2}", settings.DefaultServer, settings.DefaultProject, settings.DefaultItem);

				// Names and values line up by position: Title starts empty, followed by the code,
				// the description and the resolution.
				List<string> names = new List<string>(new string[] {
					"Title", mapper.GetCodeSnippetMapping(), mapper.GetDescriptionMapping(), mapper.GetResolutionMapping() });
				string[] values = { "", code, description, resolution };
				foreach (FieldDefinition fieldDef in tfs.GetRequiredWorkItemFields(_item, names)) {
					IGenericCtrl field = fieldDef.AllowedValues.Count > 0 ? (IGenericCtrl)new ListCtrl(fieldDef) : new TextCtrl(fieldDef);
					field.BindData();
					// The match ignores case. A field whose name matches none of the four gives
					// -1, and values[-1] throws, which the catch turns into status text.
					int index = names.FindIndex(delegate(string name) { return string.Compare(name, fieldDef.Name, true) == 0; });
					((Control)field).Text = values[index];
					FormBuilder.Row(table, fieldDef.Name, (Control)field);
					_fields.Add(field);
				}
			}
			catch (Exception ex) {
				_status.Text = ex.Message + " Team System > Settings sets the default server, project and work item type and the field mapping.";
			}
			Button save = FormBuilder.Button("save", "Save", delegate { FormBuilder.Run(_status, _saveItem); });
			save.Enabled = _item != null;
			FormBuilder.Row(table, "", _status, save);
		}

		/// <summary>
		/// Writes each control's value into its field, saves the work item and shows its id.
		/// </summary>
		private void _saveItem() {
			foreach (IGenericCtrl field in _fields)
				_item.Fields[field.FieldDef.Name].Value = field.GetValue();
			_item.Save();
			_status.Text = string.Format("Work item {0} saved.", _item.Id);
		}
	}
}
