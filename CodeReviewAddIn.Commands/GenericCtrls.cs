using System;
using System.Windows.Forms;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace CodeReviewAddIn.Commands {
	/// <summary>
	/// Edits a work item field as free text.
	/// </summary>
	public class TextCtrl : TextBox, IGenericCtrl {
		private FieldDefinition _fieldDef;

		public TextCtrl(FieldDefinition fieldDef) {
			_fieldDef = fieldDef;
			Multiline = true;
			Height = 80;
			ScrollBars = ScrollBars.Vertical;
		}

		public void BindData() {
			Name = _fieldDef.Name;
		}

		public FieldDefinition FieldDef {
			get { return _fieldDef; }
		}

		public Object GetValue() {
			return Text;
		}
	}

	/// <summary>
	/// Edits a work item field that has allowed values as a list of them.
	/// </summary>
	public class ListCtrl : ComboBox, IGenericCtrl {
		private FieldDefinition _fieldDef;

		public ListCtrl(FieldDefinition fieldDef) {
			_fieldDef = fieldDef;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void BindData() {
			Name = _fieldDef.Name;
			Items.Clear();
			foreach (string value in _fieldDef.AllowedValues)
				Items.Add(value);
		}

		public FieldDefinition FieldDef {
			get { return _fieldDef; }
		}

		public Object GetValue() {
			return SelectedItem;
		}
	}
}
