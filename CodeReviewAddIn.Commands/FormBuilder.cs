/*
 * Builds the add-in's windows in code. A form gets one docked table with three columns, and each
 * call to Row appends the next row: a caption, a control stretched across the middle column, and
 * an optional panel of buttons. Rows therefore appear in call order. Handlers are wrapped by Run,
 * so an exception becomes the text of the window's status label.
 */
using System;
using System.Windows.Forms;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Lays the add-in's windows out in code: rows of a label, a control and its buttons.
	/// </summary>
	internal static class FormBuilder {
		public static TableLayoutPanel Table(Form form, string title) {
			form.Text = title;
			form.Width = 720;
			form.Height = 560;
			form.StartPosition = FormStartPosition.CenterParent;
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.AutoScroll = true;
			table.ColumnCount = 3;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			// Only the middle column stretches; the caption and button columns size to their
			// content.
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			form.Controls.Add(table);
			return table;
		}

		public static T Row<T>(TableLayoutPanel table, string label, T control, params Control[] buttons) where T : Control {
			// The post-increment returns the old count, so the first row gets index 0 and each
			// later call gets the next one.
			int row = table.RowCount++;
			Label caption = new Label();
			caption.Text = label;
			caption.AutoSize = true;
			table.Controls.Add(caption, 0, row);
			control.Dock = DockStyle.Fill;
			table.Controls.Add(control, 1, row);
			if (buttons.Length > 0) {
				FlowLayoutPanel flow = new FlowLayoutPanel();
				flow.AutoSize = true;
				flow.Controls.AddRange(buttons);
				table.Controls.Add(flow, 2, row);
			}
			return control;
		}

		public static Button Button(string name, string text, EventHandler click) {
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.AutoSize = true;
			button.Click += click;
			return button;
		}

		public static T Named<T>(T control, string name) where T : Control {
			control.Name = name;
			return control;
		}

		public static TextBox TextBox(string name, bool multiline) {
			TextBox text = Named(new TextBox(), name);
			text.Multiline = multiline;
			if (multiline) {
				text.Height = 80;
				text.ScrollBars = ScrollBars.Vertical;
			}
			return text;
		}

		/// <summary>
		/// Runs a user's action; a refused one shows its message in the status line.
		/// </summary>
		public static void Run(Label status, Action action) {
			try {
				// The label is cleared first, so a message from an earlier failure does not stay
				// after a success.
				status.Text = "";
				action();
			}
			catch (Exception ex) {
				// Any exception is caught; work the action finished before it threw stays done.
				status.Text = ex.Message;
			}
		}
	}
}
