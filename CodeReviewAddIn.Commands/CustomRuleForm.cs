using System.Windows.Forms;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Writes a new rule into the Custom Rules folder.
	/// </summary>
	public class CustomRuleForm : Form {
		private TextBox _ruleName = FormBuilder.TextBox("ruleName", false);
		private TextBox _friendlyName = FormBuilder.TextBox("friendlyName", false);
		private TextBox _description = FormBuilder.TextBox("description", true);
		private TextBox _resolution = FormBuilder.TextBox("resolution", true);
		private TextBox _code = FormBuilder.TextBox("code", true);
		private Label _status = FormBuilder.Named(new Label(), "status");

		public CustomRuleForm() {
			TableLayoutPanel table = FormBuilder.Table(this, "Create custom rule");
			FormBuilder.Row(table, "Rule name", _ruleName);
			FormBuilder.Row(table, "Friendly name", _friendlyName);
			FormBuilder.Row(table, "Description", _description);
			FormBuilder.Row(table, "Resolution", _resolution);
			FormBuilder.Row(table, "Code", _code);
			FormBuilder.Row(table, "", _status, FormBuilder.Button("save", "Save", delegate { FormBuilder.Run(_status, _save); }));
		}

		/// <summary>
		/// RuleDescription refuses an empty name, friendly name or description; the window then
		/// stays open with that message.
		/// </summary>
		private void _save() {
			RuleWriter writer = new RuleWriter();
			writer.SetRuleToWrite(new RuleDescription(_ruleName.Text, _friendlyName.Text, _description.Text, _resolution.Text, _code.Text));
			writer.Save();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
