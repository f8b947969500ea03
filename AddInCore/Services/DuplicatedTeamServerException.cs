/*
 * Declares a sealed, serializable exception for a server that cannot be added because its name is
 * already taken. Callers either get the fixed message or pass the server name to fill the
 * formatted one.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region DuplicatedTeamServerException Implementation

	[Serializable]
	public sealed class DuplicatedTeamServerException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR = "Cannot add the server because there is an existing server with the same name.";
		public readonly static string DEFAULT_ERROR_FORMATED = "Cannot add the server {0} because there is an existing server with the same name.";
		#endregion
		
		#region Constructors
		public DuplicatedTeamServerException() : base(DEFAULT_ERROR)
		{
		}

		/// <summary>
		/// The name fills the {0} slot of DEFAULT_ERROR_FORMATED, so "Build01" yields "Cannot add
		/// the server Build01 because…"; a null name leaves the slot empty.
		/// </summary>
		public DuplicatedTeamServerException(string serverName) : base(String.Format(DEFAULT_ERROR_FORMATED, serverName))
		{
		}
		
		public DuplicatedTeamServerException(string str, Exception ex) : base(str, ex)
		{
		}
		
		/// <summary>
		/// Serialization needs this constructor to rebuild the exception from stored data.
		/// </summary>
		protected DuplicatedTeamServerException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		
		#endregion
	}
	#endregion
}
