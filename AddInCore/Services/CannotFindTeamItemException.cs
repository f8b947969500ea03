/*
 * Exception for a work item type that cannot be found; the given name fills {0} of
 * DEFAULT_ERROR_FORMATED, so "Bug" gives "Cannot find the work item type Bug.", and a null name
 * leaves that place empty.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region CannotFindTeamItemException Implementation

	[Serializable]
	public sealed class CannotFindTeamItemException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR_FORMATED = "Cannot find the work item type {0}.";
		#endregion

		#region Constructors
		public CannotFindTeamItemException(string name) : base(String.Format(DEFAULT_ERROR_FORMATED, name))
		{
		}

		private CannotFindTeamItemException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
