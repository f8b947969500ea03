/*
 * Window that lists the rules by category in a tree and shows the chosen rule's description,
 * resolution and sample code. It can open WorkItemForm prefilled with the selected code and those
 * texts, or run the new-rule command and reload the tree. Each rule is read through the reader
 * that RuleReaderFactory picks for it, and the rule is kept in its tree node's Tag so that a
 * selection can be read again. Every selection and button goes through FormBuilder.Run, so a
 * failing step shows its message in the status label instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInCore.Commands;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// The rule catalogue: the categories and their rules, the chosen rule's texts, and the work
	/// item that files the selected code against it.
	/// </summary>
	public class AnalyzeForm : Form {
		private string _code;
		private ICommand _newRuleCommand;
		private TreeView _rules = FormBuilder.Named(new TreeView(), "rules");
		private TextBox _description = FormBuilder.TextBox("description", true);
		private TextBox _resolution = FormBuilder.TextBox("resolution", true);
		private TextBox _sample = FormBuilder.TextBox("sample", true);
		private Label _status = FormBuilder.Named(new Label(), "status");

		public AnalyzeForm(string code, ICommand newRuleCommand) {
			_code = code;
			_newRuleCommand = newRuleCommand;
			TableLayoutPanel table = FormBuilder.Table(this, "Analyze code");
			_rules.Height = 220;
			_rules.AfterSelect += delegate { FormBuilder.Run(_status, _showRule); };
			FormBuilder.Row(table, "Rules", _rules);
			FormBuilder.Row(table, "Description", _description).ReadOnly = true;
			FormBuilder.Row(table, "Resolution", _resolution).ReadOnly = true;
			FormBuilder.Row(table, "Sample code", _sample).ReadOnly = true;
			FormBuilder.Row(table, "", _status,
				FormBuilder.Button("createWorkItem", "Create work item", delegate { FormBuilder.Run(_status, _createWorkItem); }),
				FormBuilder.Button("newRule", "New rule", delegate { FormBuilder.Run(_status, _newRule); }));
			_buildTree();
		}

		private void _buildTree() {
			RuleTree tree = new RuleTree();
			tree.BuildTree();
			_rules.Nodes.Clear();
			foreach (string category in RuleCategoryHelper.GetSupportedCategories()) {
				TreeNode categoryNode = _rules.Nodes.Add(category, category);
				foreach (IRule rule in (List<IRule>)tree.Tree[category]) {
					AbstractRuleReader reader = RuleReaderFactory.GetRuleReader(rule);
					reader.SetRuleToRead(rule);
					// The node's key is the rule's name and its text is the friendly name; Tag
					// keeps the rule for _showRule.
					categoryNode.Nodes.Add(reader.GetRuleName(), reader.GetRuleFriendlyName()).Tag = rule;
				}
			}
		}

		private void _showRule() {
			// Category nodes have no Tag, so selecting a category, or having nothing selected,
			// clears all three boxes.
			IRule rule = _rules.SelectedNode == null ? null : _rules.SelectedNode.Tag as IRule;
			if (rule == null) {
				_description.Text = _resolution.Text = _sample.Text = "";
				return;
			}
			AbstractRuleReader reader = RuleReaderFactory.GetRuleReader(rule);
			reader.SetRuleToRead(rule);
			string resolution, code;
			reader.GetRuleResolution(out resolution, out code);
			_description.Text = reader.GetRuleDescription();
			_resolution.Text = resolution;
			_sample.Text = code;
		}

		private void _createWorkItem() {
			// A sample, when present, goes on its own line after the resolution: resolution "Use
			// X" with sample "x()" gives "Use X", a newline, then "x()".
			string resolution = string.IsNullOrEmpty(_sample.Text)
				? _resolution.Text
				: _resolution.Text + Environment.NewLine + _sample.Text;
			using (WorkItemForm form = new WorkItemForm(_code, _description.Text, resolution))
				form.ShowDialog(this);
		}

		private void _newRule() {
			_newRuleCommand.Execute();
			// The tree is rebuilt after the rule window closes, so a rule saved there shows up in
			// its category.
			_buildTree();
		}
	}
}
