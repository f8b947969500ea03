using System.Windows.Forms;
using AddInCore.Commands;
using EnvDTE;
using EnvDTE80;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Opens the custom rule window; returns the dialog's result.
	/// </summary>
	public class CreateCustomRuleCommand : AbstractCommand {
		public CreateCustomRuleCommand(string cmdName, AddIn addin, DTE2 app) : base(cmdName, addin, app) {
		}

		public override object Execute() {
			using (CustomRuleForm form = new CustomRuleForm())
				return form.ShowDialog();
		}
	}
}
