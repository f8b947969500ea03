/*
 * Contract pairing a work item field definition with binding and untyped value retrieval.
 */
using System;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace CodeReviewAddIn.Commands {
	public interface IGenericCtrl {
		void BindData();

		FieldDefinition FieldDef { get; }

		Object GetValue();
	}
}
