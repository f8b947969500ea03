/*
 * Tests the rule catalogue. RuleTree.BuildTree groups rules by category into a Hashtable.
 * RuleReaderFactory picks a reader for each rule. RuleWriter saves custom rules as XML files, and
 * a later BuildTree files them under "Custom". Each test resets the shared machine fixture first,
 * so the Custom Rules folder starts empty and a tree built inside a test holds only the custom
 * rules that test wrote. A reader must be bound with SetRuleToRead before any getter is called,
 * which is why ReaderOf does both steps together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CodeReviewAddIn.Rules;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    /// <summary>
    /// The "machine" collection runs these tests one at a time alongside the other test classes.
    /// They all change the same tspt.config and Custom Rules folder.
    /// </summary>
    [Collection("machine")]
    public class RulesTests
    {
        private readonly MachineFixture _machine;

        public RulesTests(MachineFixture machine)
        {
            _machine = machine;
            // xUnit builds a new instance for every test, so Reset runs before each one. It
            // empties the Custom Rules folder and reloads the services, so rules saved by an
            // earlier test do not show up here.
            _machine.Reset();
        }

        /// <summary>
        /// Builds a new tree on every call, so a tree built after RuleWriter.Save reads the rule
        /// files as they are on disk at that moment.
        /// </summary>
        private static RuleTree Built()
        {
            RuleTree tree = new RuleTree();
            tree.BuildTree();
            return tree;
        }

        /// <summary>
        /// The factory picks the reader class for the rule; custom rules get a CustomRuleReader, as
        /// the save test checks. The reader still has to be bound to the rule before its getters
        /// are used.
        /// </summary>
        private static AbstractRuleReader ReaderOf(IRule rule)
        {
            AbstractRuleReader reader = RuleReaderFactory.GetRuleReader(rule);
            reader.SetRuleToRead(rule);
            return reader;
        }

        [Fact]
        public void TreeHoldsEveryCategoryAndItsBuiltInRulesReadable()
        {
            Hashtable tree = Built().Tree;

            // The keys must match the supported categories as a set. Sorting both sides makes the
            // comparison independent of the Hashtable's enumeration order.
            Assert.Equal(RuleCategoryHelper.GetSupportedCategories().OrderBy(c => c), tree.Keys.Cast<string>().OrderBy(c => c));
            // The Custom list exists but is empty, because Reset cleared the folder.
            Assert.Empty((List<IRule>)tree["Custom"]);
            int count = 0;
            foreach (string category in tree.Keys)
            {
                foreach (IRule rule in (List<IRule>)tree[category])
                {
                    AbstractRuleReader reader = ReaderOf(rule);
                    // A rule may report several categories. The test only requires that the
                    // category it was filed under is among them.
                    Assert.Contains(category, reader.GetCategories());
                    Assert.False(string.IsNullOrEmpty(reader.GetRuleName()));
                    Assert.False(string.IsNullOrEmpty(reader.GetRuleFriendlyName()));
                    Assert.False(string.IsNullOrEmpty(reader.GetRuleDescription()));
                    string resolution, code;
                    reader.GetRuleResolution(out resolution, out code);
                    // A resolution is required, but the code example may be null, as the next test
                    // shows.
                    Assert.NotNull(resolution);
                    count++;
                }
            }
            // Counts list entries across all categories, so a rule filed under two categories
            // would be counted twice.
            Assert.Equal(141, count);
        }

        [Fact]
        public void RuleIsFoundByNameIgnoringCase()
        {
            RuleTree tree = Built();

            // The rule name is matched ignoring case. The category is not: the last assertion
            // shows that "usage" finds nothing.
            IRule rule = tree.GetRule("Usage", "donotmarkservicedcomponentswithwebmethod");
            AbstractRuleReader reader = ReaderOf(rule);
            Assert.StartsWith("WebMethodAttribute applies", reader.GetRuleDescription());
            string resolution, code;
            reader.GetRuleResolution(out resolution, out code);
            Assert.StartsWith("To fix a violation", resolution);
            // This rule has no code example, so the out value comes back null.
            Assert.Null(code);
            // GetRule returns the rule object itself, of its concrete class.
            Assert.IsType<CodeReviewAddIn.Rules.Design.UseGenericEventHandlerInstances>(tree.GetRule("Design", "UseGenericEventHandlerInstances"));
            Assert.Null(tree.GetRule("Usage", "NoSuchRule"));
            Assert.Null(tree.GetRule("usage", "DoNotMarkServicedComponentsWithWebMethod"));
        }

        [Fact]
        public void SavedCustomRuleIsReadBackUnderCustom()
        {
            RuleWriter writer = new RuleWriter();
            writer.SetRuleToWrite(new RuleDescription("NoMagicNumbers", "No magic numbers", "Literals hide meaning.", "Name a constant.", "const int Max = 3;"));
            // Save returns the path it wrote: the rule name plus ".xml" inside the configured
            // Custom Rules folder.
            string file = writer.Save();
            Assert.Equal(Path.Combine(_machine.Config.CustomRulesDirectoryPath, "NoMagicNumbers.xml"), file);

            // Built after the save so that the new file is read.
            RuleTree tree = Built();
            IRule rule = Assert.Single((List<IRule>)tree.Tree["Custom"]);
            // Lookup returns the same instance held in the Custom list, and ignores case for
            // custom rule names too.
            Assert.Same(rule, tree.GetRule("Custom", "nomagicnumbers"));
            AbstractRuleReader reader = ReaderOf(rule);
            Assert.IsType<CustomRuleReader>(reader);
            Assert.Equal("No magic numbers", reader.GetRuleFriendlyName());
            Assert.Equal("Literals hide meaning.", reader.GetRuleDescription());
            string resolution, code;
            reader.GetRuleResolution(out resolution, out code);
            Assert.Equal("Name a constant.", resolution);
            Assert.Equal("const int Max = 3;", code);
        }

        /// <summary>
        /// Implements IRule without whatever the built-in rules carry for RuleReader to read.
        /// </summary>
        private class UnmarkedRule : IRule
        {
            public IRuleValidationResult Validate()
            {
                return null;
            }
        }

        [Fact]
        public void ReadersRefuseWhatTheyCannotRead()
        {
            RuleReader reader = new RuleReader();
            reader.SetRuleToRead(new UnmarkedRule());
            // SetRuleToRead accepts the unmarked rule; only the getters throw, once they need its
            // data.
            Assert.Throws<ApplicationException>(() => reader.GetCategories());
            Assert.Throws<ApplicationException>(() => reader.GetRuleName());
            Assert.Throws<ArgumentNullException>(() => reader.SetRuleToRead(null));
            Assert.Throws<ArgumentNullException>(() => RuleReaderFactory.GetRuleReader(null));
            Assert.Throws<ArgumentNullException>(() => new RuleWriter().SetRuleToWrite(null));

            CustomRuleReader customReader = new CustomRuleReader();
            // CustomRuleReader is bound to a file path and checks that the file exists at bind
            // time.
            Assert.Throws<FileNotFoundException>(() => customReader.SetRuleToRead(Path.Combine(Path.GetTempPath(), "missing-rule.xml")));
            Assert.Throws<ArgumentNullException>(() => customReader.SetRuleToRead(null));
            // An empty friendly name is refused with ArgumentNullException even though it is not
            // null. Resolution and code may be null.
            Assert.Throws<ArgumentNullException>(() => new RuleDescription("Name", "", "Description", null, null));
        }
    }
}
