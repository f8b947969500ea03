// Stands in for Visual Studio: loads the add-ins of the registration files beside it, hands them
// the host's objects (the "MenuBar" command bar, the named commands and the active document), and
// passes the clicks on the menu items that they add to their QueryStatus and Exec.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;
using Extensibility;
using Microsoft.VisualStudio.CommandBars;

namespace VisualStudio
{
    public class Host
    {
        private readonly MenuStrip _menu;
        private readonly TextBox _editor;
        private readonly List<IDTExtensibility2> _addIns = new List<IDTExtensibility2>();
        private readonly DTE2 _dte;

        public Host(MenuStrip menu, TextBox editor)
        {
            _menu = menu;
            _editor = editor;
            _dte = HostObject.Create<DTE2>(null, new Dictionary<string, Func<object[], object>> {
                { "get_CommandBars", a => HostObject.Create<CommandBars>(null, new Dictionary<string, Func<object[], object>> {
                    { "get_Item", b => (string)b[0] == "MenuBar" ? _bar(_menu.Items) : throw new ArgumentException((string)b[0]) } }) },
                { "get_Commands", a => HostObject.Create<Commands2>(null, new Dictionary<string, Func<object[], object>> {
                    { "AddNamedCommand2", _addNamedCommand } }) },
                { "get_ActiveDocument", a => _document() } });
        }

        /// <summary>
        /// Creates the class that each registration file (*.AddIn) in the folder names, and
        /// connects it.
        /// </summary>
        public void LoadAddIns(string folder)
        {
            foreach (string file in Directory.GetFiles(folder, "*.AddIn"))
            {
                XElement addIn = XDocument.Load(file).Root.Elements().First(e => e.Name.LocalName == "Addin");
                string assembly = addIn.Elements().First(e => e.Name.LocalName == "Assembly").Value;
                string className = addIn.Elements().First(e => e.Name.LocalName == "FullClassName").Value;
                object instance = Assembly.LoadFrom(Path.Combine(folder, assembly)).CreateInstance(className, false);
                Connect((IDTExtensibility2)instance, className);
            }
        }

        public void Connect(IDTExtensibility2 addIn, string progId)
        {
            AddIn addInObject = HostObject.Create<AddIn>(addIn, new Dictionary<string, Func<object[], object>> {
                { "get_ProgID", a => progId } });
            Array custom = new object[0];
            // Every add-in connects as ext_cm_Startup with an empty custom array, whatever its
            // registration file asks for.
            addIn.OnConnection(_dte, ext_ConnectMode.ext_cm_Startup, addInObject, ref custom);
            addIn.OnStartupComplete(ref custom);
            _addIns.Add(addIn);
        }

        public void Disconnect()
        {
            Array custom = new object[0];
            foreach (IDTExtensibility2 addIn in _addIns)
            {
                addIn.OnBeginShutdown(ref custom);
                addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            }
            _addIns.Clear();
        }

        private CommandBar _bar(ToolStripItemCollection items)
        {
            return HostObject.Create<CommandBar>(items, new Dictionary<string, Func<object[], object>> {
                { "get_Controls", a => _controls(items) } });
        }

        private CommandBarControls _controls(ToolStripItemCollection items)
        {
            return HostObject.Create<CommandBarControls>(items, new Dictionary<string, Func<object[], object>> {
                { "get_Count", a => items.Count },
                { "Add", a => _popup(_insert(items, new ToolStripMenuItem(), a[3])) } });
        }

        private CommandBarPopup _popup(ToolStripMenuItem item)
        {
            return HostObject.Create<CommandBarPopup>(item, new Dictionary<string, Func<object[], object>> {
                { "set_Caption", a => { item.Text = (string)a[0]; return null; } },
                { "get_CommandBar", a => _bar(item.DropDownItems) },
                { "get_Controls", a => _controls(item.DropDownItems) } });
        }

        /// <summary>
        /// Puts the item at a position that counts from 1; a missing or too large one appends.
        /// </summary>
        private static ToolStripMenuItem _insert(ToolStripItemCollection items, ToolStripMenuItem item, object position)
        {
            int index = position is int ? (int)position - 1 : items.Count;
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), item);
            return item;
        }

        /// <summary>
        /// The host's full name of a named command is the add-in's ProgID, a dot and the name.
        /// </summary>
        private object _addNamedCommand(object[] a)
        {
            string fullName = ((AddIn)a[0]).ProgID + "." + (string)a[1];
            IDTCommandTarget target = (IDTCommandTarget)HostObject.TagOf(a[0]);
            string buttonText = (string)a[2];
            string tooltip = (string)a[3];
            return HostObject.Create<Command>(null, new Dictionary<string, Func<object[], object>> {
                { "AddControl", b => {
                    ToolStripMenuItem item = _insert((ToolStripItemCollection)HostObject.TagOf(b[0]),
                        new ToolStripMenuItem(buttonText), b[1]);
                    item.ToolTipText = tooltip;
                    item.Click += delegate { _click(item, target, fullName); };
                    return HostObject.Create<CommandBarControl>(item, new Dictionary<string, Func<object[], object>>());
                } } });
        }

        private static void _click(ToolStripMenuItem item, IDTCommandTarget target, string fullName)
        {
            // Status is asked only when the item is clicked, whereas Visual Studio asks before
            // showing it. A disabled ToolStripMenuItem raises no Click, so an item found disabled
            // here is never asked again.
            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object text = null;
            target.QueryStatus(fullName, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            item.Enabled = (status & vsCommandStatus.vsCommandStatusEnabled) != 0;
            if (!item.Enabled)
                return;
            object variantIn = null, variantOut = null;
            bool handled = false;
            target.Exec(fullName, vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
        }

        private Document _document()
        {
            TextSelection selection = HostObject.Create<TextSelection>(null, new Dictionary<string, Func<object[], object>> {
                { "get_Text", a => _editor.SelectedText } });
            return HostObject.Create<Document>(null, new Dictionary<string, Func<object[], object>> {
                { "get_Selection", a => selection } });
        }
    }
}
