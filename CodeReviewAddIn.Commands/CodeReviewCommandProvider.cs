using AddInCore.Commands;
using EnvDTE80;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// This is the class that implements the command provider for the addIn.
	/// </summary>
	public class CodeReviewCommandProvider : AbstractCommandProvider {
		/// <summary>
		/// The add-in and application objects are handed to the base class, which exposes them as
		/// AddIn and Application for every registered command.
		/// </summary>
		public CodeReviewCommandProvider(
			EnvDTE.AddIn addIn,
			DTE2 app) : base(addIn, app) {
		}

		/// <summary>
		/// The overridden InitializeProvider method initializes the CommandProvider instance by registering the addin commands
		/// </summary>
		public override void InitializeProvider() {
			// Each command name carries the "CodeReviewAddIn.Connect." prefix and must be unique,
			// because the provider registers four distinct commands under these strings.
			AddCommand(new CreateWorkItemCommand("CodeReviewAddIn.Connect.CreateWorkItemCommand", this.AddIn, this.Application));
			AddCommand(new SettingsCommand("CodeReviewAddIn.Connect.SettingsCommand", this.AddIn, this.Application));
			AddCommand(new CodeAnalyzeCommand("CodeReviewAddIn.Connect.CodeAnalyzeCommand", this.AddIn, this.Application));
			AddCommand(new CreateCustomRuleCommand("CodeReviewAddIn.Connect.CreateCustomRuleCommand", this.AddIn, this.Application));
		}
	}
}
