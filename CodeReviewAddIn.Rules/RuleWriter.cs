using System;
using System.IO;
using System.Xml.Serialization;
using AddInCore.Services;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Saves and read the rules
    /// </summary>
    public class RuleWriter
    {
        /// <summary>
        /// Holds the rule passed to SetRuleToWrite; it is null until that call succeeds.
        /// </summary>
        private RuleDescription _rule;

        public void SetRuleToWrite(RuleDescription rule)
        {
            // A null rule is rejected here, so _rule is never replaced with null.
            if (rule == null)
                throw new ArgumentNullException("rule");

            _rule = rule;
        }

        /// <summary>
        /// Writes the rule as the XML that CustomRuleReader reads, into the Custom Rules folder, in
        /// a file named after the rule; returns the file's path.
        /// </summary>
        public string Save()
        {
            IConfigService config = ServiceManager.Instance.GetService<ConfigService>(typeof(ConfigService));
            Directory.CreateDirectory(config.CustomRulesDirectoryPath);
            string filePath = Path.Combine(config.CustomRulesDirectoryPath, _rule.RuleName + ".xml");
            using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
            {
                new XmlSerializer(typeof(RuleDescription)).Serialize(fileStream, _rule);
            }
            return filePath;
        }
    }
}
