using System;
using System.Linq;
using System.Windows.Forms;
using AddInCore.Services;
using CodeReviewAddIn.Commands;
using EnvDTE;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using VisualStudio;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    /// <summary>
    /// The add-in as the stand-in of Visual Studio loads it, with a selection in its editor.
    /// </summary>
    [Collection("machine")]
    public class HostTests : IDisposable
    {
        /// <summary>
        /// The selection is the whole middle line of the editor text, so a field equal to SELECTION
        /// proves that only the selected text was taken.
        /// </summary>
        private const string SELECTION = "int answer = 42;";
        private readonly MachineFixture _machine;
        private readonly Form _window = new Form();
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly Host _host;

        public HostTests(MachineFixture machine)
        {
            _machine = machine;
            _machine.Reset();
            TextBox editor = new TextBox();
            editor.Multiline = true;
            editor.Text = "class Answer {\r\n" + SELECTION + "\r\n}";
            _window.Controls.Add(editor);
            _window.Controls.Add(_menu);
            _window.Show();
            editor.Select(editor.Text.IndexOf(SELECTION), SELECTION.Length);
            // The host starts with no add-ins; each test either connects one itself or loads them
            // from a folder.
            _host = new Host(_menu, editor);
        }

        public void Dispose()
        {
            // Disconnect clears the host's add-in list, so calling it again here after a test
            // already disconnected does nothing.
            _host.Disconnect();
            _window.Dispose();
        }

        private ToolStripItem MenuItem(string text)
        {
            // Looks only under the first top-level item; Single fails if zero or several items
            // carry the text.
            return ((ToolStripMenuItem)_menu.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void AddInShowsItsMenuAndRunsItsCommands()
        {
            Connect connect = new Connect();
            // The ProgID given here becomes the prefix of every command's full name, as in
            // "CodeReviewAddIn.Connect.SettingsCommand".
            _host.Connect(connect, "CodeReviewAddIn.Connect");
            // Single also checks that the add-in added exactly one top-level menu.
            ToolStripMenuItem teamSystem = (ToolStripMenuItem)_menu.Items.Cast<ToolStripItem>().Single();
            Assert.Equal("Team System", teamSystem.Text);
            Assert.Equal(new[] { "Analyze code", "Create work item", "Settings" }, teamSystem.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object text = null;
            connect.QueryStatus("CodeReviewAddIn.Connect.SettingsCommand", vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            // The settings command must report exactly Enabled plus Supported, with no other flag
            // set.
            Assert.Equal(vsCommandStatus.vsCommandStatusEnabled | vsCommandStatus.vsCommandStatusSupported, status);

            object variantIn = null, variantOut = null;
            bool handled = false;
            Type shown = null;
            // The callback receives each form shown while the action runs; here it only records
            // the form's type.
            MachineFixture.WhenShown(form => shown = form.GetType(), () =>
                connect.Exec("CodeReviewAddIn.Connect.SettingsCommand", vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled));
            Assert.True(handled);
            Assert.Equal(typeof(SettingsForm), shown);
            // handled is still true from the previous call, so this assertion proves Exec sets it
            // to false for a name with another prefix rather than leaving it as it was.
            connect.Exec("Other.Connect.SettingsCommand", vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
            Assert.False(handled);

            bool unloaded = false;
            EventHandler<ServiceUnloadEventArgs> onUnload = (sender, e) => unloaded = true;
            // The handler is attached only around Disconnect, so only an Unload raised by the
            // shutdown calls counts.
            _machine.Config.Unload += onUnload;
            _host.Disconnect();
            _machine.Config.Unload -= onUnload;
            Assert.True(unloaded);
        }

        [Fact]
        public void CreateWorkItemFromTheMenuFilesTheSelection()
        {
            // Defaults and mapping are set before loading, so the work item form opens already
            // tied to a server, project and type.
            MachineFixture.SetDefaultsAndMapping();
            // Add-ins are found in the test's own output folder, so their *.AddIn files and
            // assemblies must be copied there.
            _host.LoadAddIns(AppDomain.CurrentDomain.BaseDirectory);
            string saved = null;
            MachineFixture.WhenShown(form =>
            {
                Assert.Equal(SELECTION, MachineFixture.Find<TextCtrl>(form, "Repro Steps").Text);
                MachineFixture.Find<TextCtrl>(form, "Title").Text = "Magic number";
                MachineFixture.Click(form, "save");
                saved = MachineFixture.Find<Label>(form, "status").Text;
            }, () => MenuItem("Create work item").PerformClick());

            Assert.Equal("Work item 1 saved.", saved);
            // Reading back through TFSService checks the stored work item itself, not only the
            // form's status text.
            WorkItem item = ServiceManager.Instance.GetService<TFSService>(typeof(TFSService)).GetWorkItem(MachineFixture.SERVER, 1);
            Assert.Equal(SELECTION, item.Fields["Repro Steps"].Value);
            Assert.Equal("Magic number", item.Fields["Title"].Value);
        }

        [Fact]
        public void AnalyzeCodeStartsAWorkItemFromTheChosenRule()
        {
            MachineFixture.SetDefaultsAndMapping();
            _host.LoadAddIns(AppDomain.CurrentDomain.BaseDirectory);
            string description = null, resolution = null, snippet = null;
            MachineFixture.WhenShown(form =>
            {
                // The callback runs once for the analyze form and again for the work item form
                // that createWorkItem opens. The return keeps the first call from reading fields
                // that only the second form has.
                if (form is AnalyzeForm)
                {
                    TreeView rules = MachineFixture.Find<TreeView>(form, "rules");
                    // Nodes are looked up by key, while the next line checks the text the user
                    // sees.
                    rules.SelectedNode = rules.Nodes["Design"].Nodes["AbstractTypesShouldNotHaveConstructors"];
                    Assert.Equal("Abstract types should not have constructors", rules.SelectedNode.Text);
                    MachineFixture.Click(form, "createWorkItem");
                    return;
                }
                snippet = MachineFixture.Find<TextCtrl>(form, "Repro Steps").Text;
                description = MachineFixture.Find<TextCtrl>(form, "Description").Text;
                resolution = MachineFixture.Find<TextCtrl>(form, "Resolution").Text;
            }, () => MenuItem("Analyze code").PerformClick());

            Assert.Equal(SELECTION, snippet);
            // Both the description and the resolution come from the chosen rule; the resolution
            // also carries the rule's example code.
            Assert.StartsWith("Public constructors for abstract types", description);
            Assert.StartsWith("To fix a violation of this rule, either make the constructor protected", resolution);
            Assert.Contains("public abstract class BadAbstractClassWithConstructor", resolution);
        }
    }
}
