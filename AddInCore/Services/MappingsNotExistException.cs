/*
 * Declares a sealed, serializable exception whose message is supplied by each caller, because no
 * fixed text is defined here.
 */
using System;
using System.Runtime.Serialization;

namespace AddInCore.Services
{
	#region MappingsNotExistException Implementation

	[Serializable]
	public sealed class MappingsNotExistException : ApplicationException
	{
		#region Constructors
		/// <summary>
		/// Passes no message, so the base class supplies its own default text.
		/// </summary>
		public MappingsNotExistException() : base()
		{}
		
		public MappingsNotExistException(string msg) : base(msg)
		{}
		
		public MappingsNotExistException(string str, Exception ex) : base(str, ex)
		{}
		
		protected MappingsNotExistException(SerializationInfo info, StreamingContext context) : base (info, context)
		{ }
		
		#endregion
	}
		
	#endregion
}
