/*
 * Tests TFSService against server data that the fixture recopies into a fresh file before each
 * test; TEAMFOUNDATION_STUB_FILE points at that file. Insure and GetAvailable calls ask the server
 * what exists. Add, Set and Delete calls change the saved settings, and the refusal test shows
 * each name is checked against the server first, with a specific exception for a missing server,
 * project or work item type. Reset also deletes tspt.config, so work item ids, the user display
 * mode and saved settings start the same in every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AddInCore;
using AddInCore.Services;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    [Collection("machine")]
    public class TFSServiceTests
    {
        /// <summary>
        /// The same URL the fixture's sample data serves.
        /// </summary>
        private const string SERVER = MachineFixture.SERVER;
        private readonly MachineFixture _machine;
        private readonly ITFSService _tfs;

        public TFSServiceTests(MachineFixture machine)
        {
            _machine = machine;
            _machine.Reset();
            // Takes the instance that Reset has just reinitialized, so its settings come from an
            // empty config.
            _tfs = ServiceManager.Instance.GetService<TFSService>(typeof(TFSService));
        }

        [Fact]
        public void InsureChecksAskTheServer()
        {
            Assert.True(_tfs.InsureTeamServer(SERVER));
            // An unreachable server gives false rather than an exception.
            Assert.False(_tfs.InsureTeamServer("http://localhost:1/none"));
            Assert.True(_tfs.InsureTeamProject(SERVER, "Alpha"));
            Assert.False(_tfs.InsureTeamProject(SERVER, "Gamma"));
            Assert.True(_tfs.InsureTeamItem(SERVER, "Alpha", "Task"));
            // Work item type names are matched case-sensitively, so "task" is not found.
            Assert.False(_tfs.InsureTeamItem(SERVER, "Alpha", "task"));
            // An unknown server also makes the type check return false, without an exception.
            Assert.False(_tfs.InsureTeamItem("http://localhost:1/none", "Alpha", "Task"));
        }

        [Fact]
        public void ServerListsItsProjectsTypesFieldsAndUsers()
        {
            // Lists come back in the order given by the sample data.
            Assert.Equal(new[] { "Alpha", "Beta" }, _tfs.GetAvailableTeamProjects(SERVER).Select(p => p.Name));
            Assert.Equal(new[] { "Bug", "Task" }, _tfs.GetAvailableTeamWorkItemTypes(SERVER, "Alpha"));
            // The field list includes fields that cannot be edited, such as ID; compare the
            // required-fields test.
            Assert.Equal(new[] { "ID", "Title", "Description", "Remaining Work" }, _tfs.GetTeamWorkItemFields(SERVER, "Alpha", "Task"));
            Assert.Equal(new[] { "Rita Reviewer", "Dan Coder", "Tina Tester" }, _tfs.GetTeamUsers(SERVER, "Alpha"));
        }

        [Fact]
        public void WorkItemIsCreatedSavedAndReadBack()
        {
            WorkItem item = _tfs.CreateWorkItem(SERVER, "Alpha", "Bug");
            item.Fields["Title"].Value = "Review finding";
            // Values are stored as given, so Priority reads back as the string "2".
            item.Fields["Priority"].Value = "2";
            item.Save();
            WorkItem second = _tfs.CreateWorkItem(SERVER, "Beta", "Bug");
            second.Save();

            // Ids are handed out in sequence across projects: the Beta item gets the id right
            // after the Alpha one.
            Assert.Equal(item.Id + 1, second.Id);
            WorkItem read = _tfs.GetWorkItem(SERVER, item.Id);
            Assert.Equal("Bug", read.Type.Name);
            Assert.Equal("Review finding", read.Fields["Title"].Value);
            Assert.Equal("2", read.Fields["Priority"].Value);
            // No item has been saved past the last id, so the call throws. Any exception type is
            // accepted.
            Assert.ThrowsAny<Exception>(() => _tfs.GetWorkItem(SERVER, second.Id + 1));
        }

        [Fact]
        public void CurrentUserFollowsTheDisplayMode()
        {
            // The default display mode gives the user's display name.
            Assert.Equal("Rita Reviewer", _tfs.GetCurrentUserDisplayName(SERVER));

            // After the data file is edited, the next call sees the new display mode.
            XDocument data = XDocument.Load(_machine.StubFile);
            data.Root.Element("Server").SetAttributeValue("userDisplayMode", "AccountName");
            data.Save(_machine.StubFile);
            Assert.Equal("CONTOSO\\rreviewer", _tfs.GetCurrentUserDisplayName(SERVER));
        }

        [Fact]
        public void RequiredFieldsAreTheEditableOnesNamedIgnoringCase()
        {
            WorkItem item = _tfs.CreateWorkItem(SERVER, "Alpha", "Bug");
            // Names are matched ignoring case. ID is left out because it cannot be edited, and
            // Unknown because the type has no such field. The results are not in the order of the
            // names passed in: "priority" was listed first but comes second.
            List<FieldDefinition> fields = _tfs.GetRequiredWorkItemFields(item, new List<string> { "priority", "ID", "TITLE", "Unknown" });
            Assert.Equal(new[] { "Title", "Priority" }, fields.Select(f => f.Name));
            // The Priority field carries its allowed values from the data.
            Assert.Equal(new[] { "1", "2", "3" }, fields[1].AllowedValues);
            Assert.Throws<ArgumentNullException>(() => _tfs.GetRequiredWorkItemFields(null, new List<string>()));
        }

        [Fact]
        public void SettingsAreCheckedAgainstTheServerAndSaved()
        {
            // Adds the server, project and type, sets them as the defaults and saves the
            // three-field mapping.
            MachineFixture.SetDefaultsAndMapping();

            Assert.Equal(new[] { SERVER }, _tfs.GetTeamServers());
            Assert.Equal(new[] { "Alpha" }, _tfs.GetTeamProjects(SERVER));
            Assert.Equal(new[] { "Bug" }, _tfs.GetTeamWorkItemTypes(SERVER, "Alpha"));
            Assert.Equal("Bug", _tfs.GetDefaultSetting().DefaultItem);
            // GetMapping takes the mapper type and returns an object that the caller must cast.
            CodeReviewMapper read = (CodeReviewMapper)_tfs.GetMapping(typeof(CodeReviewMapper), SERVER, "Alpha", "Bug");
            Assert.Equal("Repro Steps", read.GetCodeSnippetMapping());

            // Deletes go from the innermost level out: type, then project, then server. After the
            // last one no servers remain.
            _tfs.DeleteTeamItem(SERVER, "Alpha", "Bug");
            _tfs.DeleteTeamProject(SERVER, "Alpha");
            _tfs.DeleteTeamServer(SERVER);
            Assert.Empty(_tfs.GetTeamServers());
        }

        [Fact]
        public void UnknownServerProjectOrTypeIsRefused()
        {
            // The valid server and project are added first, so each refusal below tests exactly
            // one missing level.
            _tfs.AddTeamServer(SERVER);
            _tfs.AddTeamProject(SERVER, "Alpha");
            Assert.Throws<CannotFindTeamServerException>(() => _tfs.AddTeamServer("http://localhost:1/none"));
            Assert.Throws<ProjectNotExistException>(() => _tfs.AddTeamProject(SERVER, "Gamma"));
            Assert.Throws<CannotFindTeamItemException>(() => _tfs.AddWorkItemType(SERVER, "Alpha", "Epic"));
            Assert.Throws<CannotFindTeamServerException>(() => _tfs.SetDefaultSettings("http://localhost:1/none", "Alpha", "Bug"));
            Assert.Throws<ProjectNotExistException>(() => _tfs.SetDefaultSettings(SERVER, "Gamma", "Bug"));
            Assert.Throws<CannotFindTeamItemException>(() => _tfs.SetDefaultSettings(SERVER, "Alpha", "Epic"));
            // None of the refused calls added anything: Alpha still has no saved work item types.
            Assert.Empty(_tfs.GetTeamWorkItemTypes(SERVER, "Alpha"));
        }

        /// <summary>
        /// A mapper type the service does not handle.
        /// </summary>
        private class OtherMapper : BaseMapper
        {
        }

        [Fact]
        public void OnlyTheCodeReviewMapperIsSupported()
        {
            // Saving and reading both refuse any mapper other than CodeReviewMapper. A null mapper
            // gives ArgumentNullException instead.
            Assert.Throws<NotSupportedException>(() => _tfs.SaveMapping(new OtherMapper()));
            Assert.Throws<NotSupportedException>(() => _tfs.GetMapping(typeof(OtherMapper), SERVER, "Alpha", "Bug"));
            Assert.Throws<ArgumentNullException>(() => _tfs.SaveMapping(null));
        }
    }
}
