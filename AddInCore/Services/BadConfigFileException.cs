/*
 * Exception for a configuration file that is not valid, created with DEFAULT_ERROR as its message;
 * the private constructor restores it from SerializationInfo when it is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region BadConfigFileException Implementation

	[Serializable]
	public sealed class BadConfigFileException : ApplicationException
	{
		#region Public Constants
		public readonly static string DEFAULT_ERROR = "The configuration file is not valid.";
		#endregion

		#region Constructors
		public BadConfigFileException() : base(DEFAULT_ERROR)
		{
		}

		private BadConfigFileException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
		#endregion
	}
	#endregion
}
