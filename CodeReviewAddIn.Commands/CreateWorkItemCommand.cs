using AddInCore.Commands;
using EnvDTE;
using EnvDTE80;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Opens the work item window with the code selected in the active document.
	/// </summary>
	public class CreateWorkItemCommand : AbstractCommand {
		public CreateWorkItemCommand(string cmdName, AddIn addin, DTE2 app) : base(cmdName, addin, app) {
		}

		public override object Execute() {
			using (WorkItemForm form = new WorkItemForm(GetSelectedText(Application), "", ""))
				form.ShowDialog();
			return null;
		}

		/// <summary>
		/// The selected text of the active document; empty when no document is open.
		/// </summary>
		internal static string GetSelectedText(DTE2 application) {
			Document document = application.ActiveDocument;
			if (document == null)
				return "";
			return ((TextSelection)document.Selection).Text;
		}
	}
}
