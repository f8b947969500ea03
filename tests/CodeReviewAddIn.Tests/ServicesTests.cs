/*
 * Tests the service and command plumbing. ServiceManager holds one instance per service type and
 * initializes them in a set order. DefaultServiceProvider keeps one object per type.
 * CodeReviewCommandProvider registers named commands, which Execute and QueryStatus then look up
 * by name. Duplicate or unknown entries are refused with ApplicationException, and null or empty
 * names with ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using AddInCore.Commands;
using AddInCore.Services;
using CodeReviewAddIn.Commands;
using CodeReviewAddIn.Framework.Services;
using EnvDTE;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    [Collection("machine")]
    public class ServicesTests
    {
        private readonly MachineFixture _machine;

        public ServicesTests(MachineFixture machine)
        {
            _machine = machine;
            _machine.Reset();
        }

        [Fact]
        public void ServiceManagerInitializesTheConfigurationFirst()
        {
            // Records each sender's concrete type in the order the Load events fire.
            List<Type> loaded = new List<Type>();
            Type[] types = { typeof(TFSService), typeof(LogService), typeof(ConfigService) };
            EventHandler<ServiceLoadEventArgs> onLoad = (sender, e) => loaded.Add(sender.GetType());
            // The handlers go on the same instances ServiceManager will initialize, because
            // GetService returns its registered instance.
            foreach (Type type in types)
                ServiceManager.Instance.GetService<AbstractService>(type).Load += onLoad;
            try
            {
                ServiceManager.Instance.InitializeServicesSubSystem();
            }
            finally
            {
                // Removed in finally so that a failure cannot leave handlers attached to the
                // shared services for later tests.
                foreach (Type type in types)
                    ServiceManager.Instance.GetService<AbstractService>(type).Load -= onLoad;
            }

            Assert.Equal(3, loaded.Count);
            // ConfigService must load first. Only the first position is fixed; the order of the
            // other two is not checked.
            Assert.Equal(typeof(ConfigService), loaded[0]);
            // A second LogService is refused because one of that type is already registered.
            Assert.Throws<ApplicationException>(() => ServiceManager.Instance.AddService(new LogService()));
            // Asking for a type that was never registered throws rather than returning null.
            Assert.Throws<ApplicationException>(() => ServiceManager.Instance.GetService(typeof(string)));
        }

        [Fact]
        public void DefaultServiceProviderGivesBackWhatWasAdded()
        {
            DefaultServiceProvider provider = DefaultServiceProvider.Instance;
            Uri service = new Uri("http://localhost/");
            provider.AddService(service);

            Assert.Same(service, provider.GetService<Uri>(typeof(Uri)));
            // Lookup goes by the Type key. When the stored object is not a T, the generic call
            // returns null instead of throwing.
            Assert.Null(provider.GetService<string>(typeof(Uri)));
            // Services are keyed by their type, so a second Uri is refused even though its value
            // differs.
            Assert.Throws<ApplicationException>(() => provider.AddService(new Uri("http://localhost/other")));
            Assert.Throws<ApplicationException>(() => provider.GetService(typeof(Version)));
        }

        /// <summary>
        /// Minimal command whose Execute returns its own name, so the test can see which command
        /// ran.
        /// </summary>
        private class EchoCommand : AbstractCommand
        {
            public EchoCommand(string name) : base(name, null, null)
            {
            }

            public override object Execute()
            {
                return Name;
            }
        }

        [Fact]
        public void CommandProviderRegistersRunsAndRemovesCommands()
        {
            // Built with null arguments. InitializeProvider registers the four add-in commands
            // under the "CodeReviewAddIn.Connect." prefix.
            CodeReviewCommandProvider provider = new CodeReviewCommandProvider(null, null);
            provider.InitializeProvider();
            foreach (string name in new[] { "CreateWorkItemCommand", "SettingsCommand", "CodeAnalyzeCommand", "CreateCustomRuleCommand" })
                Assert.True(provider.IsCommandExists("CodeReviewAddIn.Connect." + name));

            provider.AddCommand(new EchoCommand("Echo"));
            Assert.Equal("Echo", provider.Execute("Echo"));
            // A newly added command reports enabled and supported. Setting Status changes what
            // QueryStatus returns.
            Assert.Equal(vsCommandStatus.vsCommandStatusEnabled | vsCommandStatus.vsCommandStatusSupported, provider.QueryStatus("Echo"));
            provider.GetCommand<ICommand>("Echo").Status = vsCommandStatus.vsCommandStatusSupported;
            Assert.Equal(vsCommandStatus.vsCommandStatusSupported, provider.QueryStatus("Echo"));
            Assert.Throws<ApplicationException>(() => provider.AddCommand(new EchoCommand("Echo")));
            // GetCommand casts the stored command to T, so asking for the wrong type throws rather
            // than returning null.
            Assert.Throws<InvalidCastException>(() => provider.GetCommand<SettingsCommand>("Echo"));

            provider.RemoveCommand("Echo");
            Assert.False(provider.IsCommandExists("Echo"));
            // Once removed, every name-based call throws, including a second RemoveCommand.
            Assert.Throws<ApplicationException>(() => provider.Execute("Echo"));
            Assert.Throws<ApplicationException>(() => provider.QueryStatus("Echo"));
            Assert.Throws<ApplicationException>(() => provider.RemoveCommand("Echo"));
            // An empty name is treated like null.
            Assert.Throws<ArgumentNullException>(() => provider.QueryStatus(""));
            Assert.Throws<ArgumentNullException>(() => provider.GetCommand<ICommand>(null));
        }
    }
}
