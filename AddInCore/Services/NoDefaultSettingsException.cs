/*
 * Exception for when no default team server, project and work item type are set, created with
 * DEFAULT_ERROR as its message; as an ApplicationException it is one of those SettingsForm shows
 * in its Default row.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region NoDefaultSettingsException Implementation

	[Serializable]
	public sealed class NoDefaultSettingsException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR = "No default team server, project and work item type are set.";
		#endregion

		#region Constructors
		public NoDefaultSettingsException() : base(DEFAULT_ERROR)
		{
		}

		private NoDefaultSettingsException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
