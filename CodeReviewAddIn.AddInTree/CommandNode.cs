/*
 * Base for menu nodes that are commands: BuildNode registers the node's named command with the
 * host, then adds a button for it to the parent's popup. The parent must therefore be a
 * TeamSystemNode whose popup already exists.
 */
using EnvDTE80;
using EnvDTE;
using Microsoft.VisualStudio.CommandBars;
using AddInCore.AddInTree;

namespace CodeReviewAddIn.AddInTree
{
    /// <summary>
    /// A node that registers its named command and adds it to its parent's popup.
    /// </summary>
    public abstract class CommandNode : AbstractTreeNode
    {
        protected CommandNode(DTE2 application, AddIn addin) : base(application, addin) {}

        public override void BuildNode()
        {
            object[] contextGUIDS = new object[] { };
            Cmd = ((Commands2)Application.Commands).AddNamedCommand2(AddIn, Name, BtnText, Description, true, 59,
                ref contextGUIDS,
                (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
            CommandBarPopup popup = ((TeamSystemNode)Parent).Popup;
            // Count + 1 places the button after the popup's existing controls, so buttons appear
            // in the order their nodes are built.
            Cmd.AddControl(popup.CommandBar, popup.Controls.Count + 1);
        }
    }
}
