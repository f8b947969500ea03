/*
 * Drives the add-in's forms from code. Each test shows a form non-modally, fills controls found by
 * name, clicks buttons with PerformClick and checks labels, lists and saved settings. SettingsForm
 * writes to tspt.config, and a separately built ConfigService reads that file back to prove the
 * save. CustomRuleForm and AnalyzeForm share the Custom Rules folder. Refusals appear as text in a
 * "status" label while the form stays visible. A modal window opened by a click is handled through
 * MachineFixture.WhenShown, which acts on it once the message loop is idle and then closes it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddInCore;
using AddInCore.Commands;
using AddInCore.Services;
using CodeReviewAddIn.Commands;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    [Collection("machine")]
    public class WindowsTests
    {
        private const string SERVER = MachineFixture.SERVER;
        private readonly MachineFixture _machine;

        public WindowsTests(MachineFixture machine)
        {
            _machine = machine;
            _machine.Reset();
        }

        /// <summary>
        /// Delegates to the fixture's lookup. That lookup searches nested controls too and throws
        /// unless exactly one control has the name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return MachineFixture.Find<T>(parent, name);
        }

        /// <summary>
        /// Setting SelectedItem changes the selection just as a user pick would, so the form's
        /// selection handlers run. The value must be one of the items, or nothing ends up selected.
        /// </summary>
        private static void Choose(Control form, string list, string value)
        {
            Control control = Find<Control>(form, list);
            if (control is ListBox)
                ((ListBox)control).SelectedItem = value;
            else
                ((ComboBox)control).SelectedItem = value;
        }

        [Fact]
        public void SettingsWindowStoresServersDefaultsAndMapping()
        {
            using (SettingsForm form = new SettingsForm())
            {
                // Show returns at once, unlike ShowDialog, so the test can keep driving the form
                // on this thread.
                form.Show();
                Find<TextBox>(form, "serverName").Text = SERVER;
                MachineFixture.Click(form, "addServer");
                // Selecting the server fills availableProjects from the server, which the next
                // line checks.
                Choose(form, "servers", SERVER);
                Assert.Equal(new[] { "Alpha", "Beta" }, Find<ComboBox>(form, "availableProjects").Items.Cast<string>());
                Choose(form, "availableProjects", "Alpha");
                MachineFixture.Click(form, "addProject");
                Choose(form, "projects", "Alpha");
                Choose(form, "availableItems", "Bug");
                MachineFixture.Click(form, "addItem");
                Choose(form, "items", "Bug");
                MachineFixture.Click(form, "setDefault");
                Choose(form, "codeSnippet", "Repro Steps");
                Choose(form, "description", "Description");
                Choose(form, "resolution", "Resolution");
                MachineFixture.Click(form, "saveMapping");
                // The default label joins server, project and type with " / ".
                Assert.Equal(SERVER + " / Alpha / Bug", Find<Label>(form, "default").Text);
            }

            // A new ConfigService reads tspt.config from disk, proving the form saved the settings
            // rather than only holding them in memory.
            ConfigService config = new ConfigService();
            config.InitializeService();
            Assert.Equal(new[] { SERVER }, config.GetTeamServers());
            Assert.Equal(new[] { "Alpha" }, config.GetTeamProjects(SERVER));
            Assert.Equal(new[] { "Bug" }, config.GetTeamWorkItemTypes(SERVER, "Alpha"));
            Assert.Equal("Bug", config.GetDefaultSetting().DefaultItem);
            Assert.Equal("Repro Steps", config.GetCodeReviewAddInMapping(SERVER, "Alpha", "Bug").GetCodeSnippetMapping());

            // A second form starts from the saved config. Picking the same server, project and
            // type loads the stored mapping back into the combo boxes.
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                Choose(form, "servers", SERVER);
                Choose(form, "projects", "Alpha");
                Choose(form, "items", "Bug");
                Assert.Equal("Resolution", Find<ComboBox>(form, "resolution").Text);
            }
        }

        [Fact]
        public void SettingsWindowShowsARefusalAndStaysOpen()
        {
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                // With an empty config, the default label shows the no-defaults message.
                Assert.Equal(NoDefaultSettingsException.DEFAULT_ERROR, Find<Label>(form, "default").Text);
                Find<TextBox>(form, "serverName").Text = "http://localhost:1/none";
                MachineFixture.Click(form, "addServer");
                // The expected text is built from the same exception type so it matches the status
                // label exactly.
                Assert.Equal(new CannotFindTeamServerException("http://localhost:1/none").Message, Find<Label>(form, "status").Text);
                Assert.True(form.Visible);

                Find<TextBox>(form, "serverName").Text = SERVER;
                MachineFixture.Click(form, "addServer");
                // Server names are compared ignoring case, so the upper-case URL counts as a
                // duplicate.
                Find<TextBox>(form, "serverName").Text = SERVER.ToUpper();
                MachineFixture.Click(form, "addServer");
                Assert.Equal(new DuplicatedTeamServerException(SERVER.ToUpper()).Message, Find<Label>(form, "status").Text);
                Choose(form, "servers", SERVER);
                Choose(form, "availableProjects", "Alpha");
                MachineFixture.Click(form, "addProject");
                Choose(form, "availableProjects", "Alpha");
                MachineFixture.Click(form, "addProject");
                Assert.Equal(new DuplicatedTeamProjectException("Alpha").Message, Find<Label>(form, "status").Text);
                // The duplicate project is not added a second time.
                Assert.Equal(new[] { "Alpha" }, Find<ListBox>(form, "projects").Items.Cast<string>());
            }
        }

        [Fact]
        public void RuleFromNewRuleShowsUnderCustom()
        {
            // The command is passed to AnalyzeForm. Clicking newRule runs it, which opens
            // CustomRuleForm modally.
            ICommand newRule = new CreateCustomRuleCommand("CodeReviewAddIn.Connect.CreateCustomRuleCommand", null, null);
            using (AnalyzeForm form = new AnalyzeForm("int x = 1;", newRule))
            {
                form.Show();
                TreeView rules = Find<TreeView>(form, "rules");
                // The Custom node exists but is empty after Reset.
                Assert.Empty(rules.Nodes["Custom"].Nodes);

                // WhenShown fills the modal rule window, saves it and closes it. It fails if no
                // modal window appeared or if the window is still visible afterwards.
                MachineFixture.WhenShown(rule =>
                {
                    Find<TextBox>(rule, "ruleName").Text = "NoMagicNumbers";
                    Find<TextBox>(rule, "friendlyName").Text = "No magic numbers";
                    Find<TextBox>(rule, "description").Text = "Literals hide meaning.";
                    Find<TextBox>(rule, "resolution").Text = "Name a constant.";
                    MachineFixture.Click(rule, "save");
                    // Saving valid input sets DialogResult.OK.
                    Assert.Equal(DialogResult.OK, rule.DialogResult);
                }, () => MachineFixture.Click(form, "newRule"));

                // After the dialog closes, the Custom node holds the new rule, shown by its
                // friendly name.
                TreeNode custom = Assert.Single(rules.Nodes["Custom"].Nodes.Cast<TreeNode>());
                Assert.Equal("No magic numbers", custom.Text);
                // Selecting the node fills the description and resolution boxes from the saved
                // rule.
                rules.SelectedNode = custom;
                Assert.Equal("Literals hide meaning.", Find<TextBox>(form, "description").Text);
                Assert.Equal("Name a constant.", Find<TextBox>(form, "resolution").Text);
            }
        }

        [Fact]
        public void CustomRuleWindowRefusesAnEmptyNameAndStaysOpen()
        {
            using (CustomRuleForm form = new CustomRuleForm())
            {
                form.Show();
                Find<TextBox>(form, "friendlyName").Text = "No magic numbers";
                Find<TextBox>(form, "description").Text = "Literals hide meaning.";
                MachineFixture.Click(form, "save");
                // The status message names the empty field by its control name.
                Assert.Contains("ruleName", Find<Label>(form, "status").Text);
                Assert.True(form.Visible);
                // On refusal no XML file is written.
                Assert.Empty(Directory.GetFiles(_machine.Config.CustomRulesDirectoryPath, "*.xml"));
            }
        }

        [Fact]
        public void WorkItemWindowWithoutDefaultsSendsToSettings()
        {
            // Empty strings for the last two arguments. The fresh config has no defaults, so the
            // form cannot send a work item.
            using (WorkItemForm form = new WorkItemForm("int x = 1;", "", ""))
            {
                form.Show();
                // The status starts with the no-defaults message and points to Settings, and the
                // save button stays disabled.
                Assert.StartsWith(NoDefaultSettingsException.DEFAULT_ERROR, Find<Label>(form, "status").Text);
                Assert.Contains("Settings", Find<Label>(form, "status").Text);
                Assert.False(Find<Button>(form, "save").Enabled);
            }
        }
    }
}
