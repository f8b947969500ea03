using AddInCore.Commands;
using EnvDTE;
using EnvDTE80;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Opens the rule catalogue for the code selected in the active document.
	/// </summary>
	public class CodeAnalyzeCommand : AbstractCommand {
		public CodeAnalyzeCommand(string cmdName, AddIn addin, DTE2 app) : base(cmdName, addin, app) {
		}

		public override object Execute() {
			ICommand newRule = new CreateCustomRuleCommand("CodeReviewAddIn.Connect.CreateCustomRuleCommand", AddIn, Application);
			using (AnalyzeForm form = new AnalyzeForm(CreateWorkItemCommand.GetSelectedText(Application), newRule))
				form.ShowDialog();
			return null;
		}
	}
}
