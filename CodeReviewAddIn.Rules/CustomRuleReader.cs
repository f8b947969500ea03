/*
 * Supplies metadata for a user-defined rule from a RuleDescription, taken either from a CustomRule
 * object or by deserializing an XML file. SetRuleToRead must run before the getters, because all
 * of them except GetCategories read the stored description and throw NullReferenceException while
 * it is still null. The category is fixed as Custom.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CodeReviewAddIn.Rules
{
	public class CustomRuleReader : AbstractRuleReader
	{
		/// <summary>
		/// Null until SetRuleToRead succeeds; each later call replaces it.
		/// </summary>
		private RuleDescription _ruleDesc;
		public RuleDescription Rule
		{
			get { return _ruleDesc; }
		}
		/// <summary>
		/// An IRule argument must be a CustomRule, or the cast throws InvalidCastException. Any
		/// other object becomes a path through ToString, so a string such as rules\custom.xml takes
		/// the file branch.
		/// </summary>
		public override void SetRuleToRead(object filePathObj)
		{
			if (filePathObj == null)
				throw new ArgumentNullException("filePathObj");
			
			if (filePathObj is IRule)
			{
				_ruleDesc = ((CustomRule)filePathObj).RuleDescription;
			}
			else
			{
				// Read the xml stream and deserialize the xml into the RuleDescription object
				string filePath = filePathObj.ToString();
				// File.Exists also returns false for invalid paths and for files the caller cannot
				// read, so those cases also surface as FileNotFoundException.
				if (!File.Exists(filePath))
					throw new FileNotFoundException(string.Format("The file {0} could not be found", filePath));
				
				// Read the XML file into a FileStream
				using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				{
					// Read the xml stream and deserialize the xml into the RuleDescription object
					XmlSerializer serializer = new XmlSerializer(typeof(RuleDescription));
					XmlReaderSettings settings = new XmlReaderSettings();
					// A DOCTYPE in the file makes the reader throw XmlException, and the null
					// resolver stops any external resource from being fetched.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using (XmlReader reader = XmlReader.Create(fileStream, settings))
					{
						// XML that does not match RuleDescription makes Deserialize throw
						// InvalidOperationException before the assignment, so the previous
						// description stays in place.
						_ruleDesc = serializer.Deserialize(reader) as RuleDescription;
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a fresh list on each call, so a caller's changes never reach other callers.
		/// </summary>
		public override List<string> GetCategories()
		{
			string[] cats = { "Custom" };
			return new List<string>(cats);
		}
		public override string GetRuleName()
		{
			return _ruleDesc.RuleName;
		}

		/// <summary>
		/// Null or empty values come back as an empty string, so neither out value is null; the
		/// other getters return their fields as stored, null included.
		/// </summary>
		public override void GetRuleResolution(out string resolution, out string code)
		{
			resolution = string.IsNullOrEmpty(_ruleDesc.Resolution) ? "" : _ruleDesc.Resolution;
			code = string.IsNullOrEmpty(_ruleDesc.Code) ? "" : _ruleDesc.Code;
		}
		public override string GetRuleFriendlyName()
		{
			return _ruleDesc.FriendlyName;
		}
		public override string GetRuleDescription()
		{
			return _ruleDesc.Description;
		}
	}
}
