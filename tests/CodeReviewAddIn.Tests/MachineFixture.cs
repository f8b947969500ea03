using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddInCore;
using AddInCore.Services;
using Xunit;

namespace CodeReviewAddIn.Tests
{
    /// <summary>
    /// Every test runs in this collection, one at a time: it keeps the machine's tspt.config and
    /// custom rules as they were, setting the rules aside so that each test starts from an empty
    /// Custom Rules folder, and points the server's stand-in at a copy of its sample data.
    /// </summary>
    [CollectionDefinition("machine")]
    public class MachineCollection : ICollectionFixture<MachineFixture>
    {
    }

    public class MachineFixture : IDisposable
    {
        public const string SERVER = "http://localhost:8080/tfs";
        private readonly string _configBackup;
        private readonly string _customRulesAside;
        private readonly string _stubFile;

        public MachineFixture()
        {
            Config = ServiceManager.Instance.GetService<ConfigService>(typeof(ConfigService));
            if (File.Exists(Config.ConfigurationFilePath))
                _configBackup = File.ReadAllText(Config.ConfigurationFilePath);
            _customRulesAside = Path.Combine(Path.GetTempPath(), "CustomRules-" + Guid.NewGuid());
            Directory.CreateDirectory(_customRulesAside);
            if (Directory.Exists(Config.CustomRulesDirectoryPath))
                MoveFiles(Config.CustomRulesDirectoryPath, _customRulesAside);
            _stubFile = Path.Combine(Path.GetTempPath(), "TeamFoundation-" + Guid.NewGuid() + ".xml");
            Environment.SetEnvironmentVariable("TEAMFOUNDATION_STUB_FILE", _stubFile);
        }

        public ConfigService Config { get; private set; }

        public string StubFile
        {
            get { return _stubFile; }
        }

        /// <summary>
        /// A new, empty tspt.config, loaded by ServiceManager's services, and fresh server data.
        /// </summary>
        public void Reset()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeamFoundation.xml"), _stubFile, true);
            if (File.Exists(Config.ConfigurationFilePath))
                File.Delete(Config.ConfigurationFilePath);
            ServiceManager.Instance.InitializeServicesSubSystem();
            foreach (string file in Directory.GetFiles(Config.CustomRulesDirectoryPath))
                File.Delete(file);
        }

        private static void MoveFiles(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from))
                File.Move(file, Path.Combine(to, Path.GetFileName(file)));
        }

        /// <summary>
        /// Hands each modal window that showing opens to onShown once the message loop is idle,
        /// then closes it.
        /// </summary>
        public static void WhenShown(Action<Form> onShown, Action showing)
        {
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            EventHandler idle = delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToArray())
                {
                    try
                    {
                        onShown(form);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                    }
                    form.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                showing();
            }
            finally
            {
                Application.Idle -= idle;
            }
            Assert.Empty(seen.Where(f => f.Visible));
            if (failure != null)
                throw failure;
            Assert.NotEmpty(seen);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// The stand-in server, project and type as the defaults, with the three fields mapped.
        /// </summary>
        public static void SetDefaultsAndMapping()
        {
            ITFSService tfs = ServiceManager.Instance.GetService<TFSService>(typeof(TFSService));
            tfs.AddTeamServer(SERVER);
            tfs.AddTeamProject(SERVER, "Alpha");
            tfs.AddWorkItemType(SERVER, "Alpha", "Bug");
            tfs.SetDefaultSettings(SERVER, "Alpha", "Bug");
            CodeReviewMapper mapper = new CodeReviewMapper(SERVER, "Alpha", "Bug");
            mapper.SetCodeSnippet("Repro Steps");
            mapper.SetDescription("Description");
            mapper.SetResolution("Resolution");
            tfs.SaveMapping(mapper);
        }

        public void Dispose()
        {
            Reset();
            if (_configBackup == null)
                File.Delete(Config.ConfigurationFilePath);
            else
                File.WriteAllText(Config.ConfigurationFilePath, _configBackup);
            File.Delete(_stubFile);
            MoveFiles(_customRulesAside, Config.CustomRulesDirectoryPath);
            Directory.Delete(_customRulesAside);
        }
    }
}
