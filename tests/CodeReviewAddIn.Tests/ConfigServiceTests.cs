/*
 * Tests that ConfigService keeps team servers, projects, work item types, default settings and
 * field mappings across a reload. Each test resets the shared machine, seeds servers one and two,
 * projects Alpha and Beta under one, and types Bug and Task under Alpha. It then changes them
 * through the shared service and reads back through a fresh service that loads the stored file.
 * The tests also pin which exception each refused call throws.
 */
using System;
using AddInCore;
using AddInCore.Services;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    /// <summary>
    /// The machine collection makes xUnit run these tests one at a time together with HostTests,
    /// all sharing one MachineFixture.
    /// </summary>
    [Collection("machine")]
    public class ConfigServiceTests
    {
        private readonly MachineFixture _machine;
        private readonly ConfigService _config;

        public ConfigServiceTests(MachineFixture machine)
        {
            _machine = machine;
            // The seeding follows Reset, so each test starts from these entries rather than from
            // whatever an earlier test left.
            _machine.Reset();
            _config = machine.Config;
            _config.AddTeamServer("http://one");
            _config.AddTeamServer("http://two");
            _config.AddTeamProject("http://one", "Alpha");
            _config.AddTeamProject("http://one", "Beta");
            _config.AddWorkItemType("http://one", "Alpha", "Bug");
            _config.AddWorkItemType("http://one", "Alpha", "Task");
        }

        /// <summary>
        /// What the file holds, as a new service that loads it sees it.
        /// </summary>
        private static ConfigService Reloaded()
        {
            ConfigService config = new ConfigService();
            config.InitializeService();
            return config;
        }

        [Fact]
        public void AddedEntriesAreListedAfterAReload()
        {
            ConfigService config = Reloaded();
            // Assert.Equal on sequences is order-sensitive, so the service must list entries in
            // the order they were added.
            Assert.Equal(new[] { "http://one", "http://two" }, config.GetTeamServers());
            Assert.Equal(new[] { "Alpha", "Beta" }, config.GetTeamProjects("http://one"));
            Assert.Equal(new[] { "Bug", "Task" }, config.GetTeamWorkItemTypes("http://one", "Alpha"));
            // An unknown server or project reads as an empty list here, while the Add and Delete
            // calls below throw for the same names.
            Assert.Empty(config.GetTeamProjects("http://unknown"));
            Assert.Empty(config.GetTeamWorkItemTypes("http://one", "Unknown"));
        }

        [Fact]
        public void DeletedEntriesStayDeletedAfterAReload()
        {
            // The names are given in other cases ("bug", "BETA"), so deletion must match names
            // ignoring case.
            _config.DeleteTeamItem("http://one", "Alpha", "bug");
            _config.DeleteTeamProject("http://one", "BETA");
            _config.DeleteTeamServer("http://two");

            ConfigService config = Reloaded();
            Assert.Equal(new[] { "http://one" }, config.GetTeamServers());
            Assert.Equal(new[] { "Alpha" }, config.GetTeamProjects("http://one"));
            Assert.Equal(new[] { "Task" }, config.GetTeamWorkItemTypes("http://one", "Alpha"));
        }

        [Fact]
        public void DuplicatesAreRefusedIgnoringCase()
        {
            Assert.Throws<DuplicatedTeamServerException>(() => _config.AddTeamServer("HTTP://ONE"));
            Assert.Throws<DuplicatedTeamProjectException>(() => _config.AddTeamProject("http://one", "alpha"));
            Assert.Throws<DuplicatedTeamItemException>(() => _config.AddWorkItemType("http://one", "Alpha", "BUG"));
        }

        [Fact]
        public void MissingOrEmptyNamesAreRefused()
        {
            Assert.Throws<CannotFindTeamServerException>(() => _config.AddTeamProject("http://unknown", "Alpha"));
            // An unknown project while adding a type still reports CannotFindTeamServerException.
            // Deleting an item under an unknown project instead gives CannotFindTeamItemException.
            Assert.Throws<CannotFindTeamServerException>(() => _config.AddWorkItemType("http://one", "Unknown", "Bug"));
            Assert.Throws<CannotFindTeamServerException>(() => _config.DeleteTeamProject("http://unknown", "Alpha"));
            Assert.Throws<CannotFindTeamItemException>(() => _config.DeleteTeamItem("http://one", "Unknown", "Bug"));
            // Assert.Throws needs the exact type, so these unknown names must throw plain
            // ApplicationException and not a subclass of it.
            Assert.Throws<ApplicationException>(() => _config.DeleteTeamServer("http://unknown"));
            Assert.Throws<ApplicationException>(() => _config.DeleteTeamProject("http://one", "Unknown"));
            Assert.Throws<ApplicationException>(() => _config.DeleteTeamItem("http://one", "Alpha", "Unknown"));
            // An empty server name is refused with the same ArgumentNullException as a null type
            // name.
            Assert.Throws<ArgumentNullException>(() => _config.AddTeamServer(""));
            Assert.Throws<ArgumentNullException>(() => _config.AddWorkItemType("http://one", "Alpha", null));
        }

        [Fact]
        public void DefaultsAreSetReplacedAndRead()
        {
            Assert.Throws<NoDefaultSettingsException>(() => _config.GetDefaultSetting());

            _config.SetDefaultSettings("http://one", "Alpha", "Bug");
            // The second call replaces the first, so the reload reads Task.
            _config.SetDefaultSettings("http://one", "Alpha", "Task");

            ITeamSettings settings = Reloaded().GetDefaultSetting();
            Assert.Equal("http://one", settings.DefaultServer);
            Assert.Equal("Alpha", settings.DefaultProject);
            Assert.Equal("Task", settings.DefaultItem);
        }

        [Fact]
        public void DefaultsWithoutAnItemTypeAreNotSet()
        {
            // An unknown item type makes SetDefaultSettings return without storing anything. An
            // unknown project, on the next line, throws BadConfigFileException instead.
            _config.SetDefaultSettings("http://one", "Alpha", "Unknown");
            Assert.Throws<NoDefaultSettingsException>(() => _config.GetDefaultSetting());
            Assert.Throws<BadConfigFileException>(() => _config.SetDefaultSettings("http://one", "Unknown", "Bug"));
        }

        [Fact]
        public void MappingIsSavedChangedAndRead()
        {
            // Before any mapping is saved, reading one throws rather than returning an empty
            // mapper.
            Assert.Throws<MappingsNotExistException>(() => _config.GetCodeReviewAddInMapping("http://one", "Alpha", "Bug"));

            CodeReviewMapper mapper = new CodeReviewMapper("http://one", "Alpha", "Bug");
            mapper.SetCodeSnippet("Repro Steps");
            mapper.SetDescription("Description");
            mapper.SetResolution("Resolution");
            _config.SaveCodeReviewMapping(mapper);
            mapper.SetResolution("Title");
            // Saving again for the same server, project and type replaces the stored mapping, so
            // the reload sees Title as the resolution.
            _config.SaveCodeReviewMapping(mapper);

            CodeReviewMapper read = Reloaded().GetCodeReviewAddInMapping("http://one", "Alpha", "Bug");
            Assert.Equal("Repro Steps", read.GetCodeSnippetMapping());
            Assert.Equal("Description", read.GetDescriptionMapping());
            Assert.Equal("Title", read.GetResolutionMapping());
            // Mappings are kept per work item type, so saving one for Bug gives none for Task.
            Assert.Throws<MappingsNotExistException>(() => _config.GetCodeReviewAddInMapping("http://one", "Alpha", "Task"));
        }
    }
}
