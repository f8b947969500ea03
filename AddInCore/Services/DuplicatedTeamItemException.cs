/*
 * Exception for adding a work item type whose name is already in use; the given name fills {0}, so
 * adding "Bug" twice reads "Cannot add the work item type Bug because there is an existing work
 * item type with the same name."
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region DuplicatedTeamItemException Implementation

	[Serializable]
	public sealed class DuplicatedTeamItemException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR_FORMATED = "Cannot add the work item type {0} because there is an existing work item type with the same name.";
		#endregion

		#region Constructors
		public DuplicatedTeamItemException(string name) : base(String.Format(DEFAULT_ERROR_FORMATED, name))
		{
		}

		private DuplicatedTeamItemException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
