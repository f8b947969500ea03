/*
 * Attribute that attaches one readable rule name to a class. The constructor rejects null or empty
 * text, so a rule class with an empty name makes reading its attributes through reflection throw
 * ArgumentNullException.
 */
using System;

namespace CodeReviewAddIn.Rules
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple= false)]
	public sealed class FriendlyNameAttribute : Attribute
	{
		private string _friendlyName;
		
		public FriendlyNameAttribute(string friendlyName)
		{
			_friendlyName = friendlyName;
			
			_validateFriendlyName();
		}
		
		public string FriendlyName
		{
			get { return _friendlyName; }
		}
		
		private void _validateFriendlyName()
		{
			if (string.IsNullOrEmpty(_friendlyName))
				throw new ArgumentNullException("_friendlyName");
		}
	}
}
