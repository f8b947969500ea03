// Stands in for Visual Studio: a window with the "MenuBar" command bar and an editor that holds
// the active document; it connects the add-ins when it opens and disconnects them when it closes.
using System;
using System.IO;
using System.Windows.Forms;

namespace VisualStudio
{
    public static class Program
    {
        /// <summary>
        /// The optional argument is a source file that the editor opens.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new HostForm(args.Length > 0 ? args[0] : null));
        }
    }

    public class HostForm : Form
    {
        private readonly Host _host;

        public HostForm(string file)
        {
            MenuStrip menu = new MenuStrip();
            menu.Name = "MenuBar";
            TextBox editor = new TextBox();
            editor.Name = "editor";
            editor.Multiline = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.WordWrap = false;
            editor.Dock = DockStyle.Fill;
            editor.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10);
            if (file != null)
                editor.Text = File.ReadAllText(file);
            Controls.Add(editor);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Text = (file == null ? "Untitled" : Path.GetFileName(file)) + " - Visual Studio (stand-in)";
            Width = 900;
            Height = 640;

            _host = new Host(menu, editor);
            _host.LoadAddIns(AppDomain.CurrentDomain.BaseDirectory);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _host.Disconnect();
            base.OnFormClosed(e);
        }
    }
}
