/*
 * Declares a sealed, serializable exception for a project that cannot be added because its name is
 * already taken. Callers either get the fixed message or pass the project name to fill the
 * formatted one.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region DuplicatedTeamProjectException Implementation

	[Serializable]
	public sealed class DuplicatedTeamProjectException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR = "Cannot add the project because there is an existing project with the same name.";
		public readonly static string DEFAULT_ERROR_FORMATED = "Cannot add the project {0} because there is an existing project with the same name.";
		#endregion
		
		#region Constructors
		public DuplicatedTeamProjectException() : base(DEFAULT_ERROR)
		{
		}

		/// <summary>
		/// The name fills the {0} slot of DEFAULT_ERROR_FORMATED, so "Alpha" yields "Cannot add the
		/// project Alpha because…"; a null name leaves the slot empty.
		/// </summary>
		public DuplicatedTeamProjectException(string projectName) : base(String.Format(DEFAULT_ERROR_FORMATED, projectName))
		{
		}
		
		public DuplicatedTeamProjectException(string str, Exception ex) : base(str, ex)
		{
		}
		
		/// <summary>
		/// Serialization needs this constructor to rebuild the exception from stored data.
		/// </summary>
		protected DuplicatedTeamProjectException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
