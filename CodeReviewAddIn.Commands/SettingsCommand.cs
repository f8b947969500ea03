using AddInCore.Commands;
using EnvDTE;
using EnvDTE80;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Opens the settings window: team servers, projects, work item types, defaults and mappings.
	/// </summary>
	public class SettingsCommand : AbstractCommand {
		public SettingsCommand(string cmdName, AddIn addin, DTE2 app) : base(cmdName, addin, app) {
		}

		public override object Execute() {
			using (SettingsForm form = new SettingsForm())
				form.ShowDialog();
			return null;
		}
	}
}
