/*
 * Exception for a team project that does not exist; the given name fills {0} of
 * DEFAULT_ERROR_FORMATED, so "Alpha" gives "The team project Alpha does not exist.", and a null
 * name leaves that place empty.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region ProjectNotExistException Implementation

	[Serializable]
	public sealed class ProjectNotExistException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR_FORMATED = "The team project {0} does not exist.";
		#endregion

		#region Constructors
		public ProjectNotExistException(string name) : base(String.Format(DEFAULT_ERROR_FORMATED, name))
		{
		}

		private ProjectNotExistException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
