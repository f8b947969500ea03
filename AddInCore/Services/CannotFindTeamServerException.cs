/*
 * Exception for a team server that cannot be found; the given name fills {0} of
 * DEFAULT_ERROR_FORMATED, so "tfs01" gives "Cannot find the team server tfs01.", and a null name
 * leaves that place empty.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region CannotFindTeamServerException Implementation

	[Serializable]
	public sealed class CannotFindTeamServerException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR_FORMATED = "Cannot find the team server {0}.";
		#endregion

		#region Constructors
		public CannotFindTeamServerException(string name) : base(String.Format(DEFAULT_ERROR_FORMATED, name))
		{
		}

		private CannotFindTeamServerException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
