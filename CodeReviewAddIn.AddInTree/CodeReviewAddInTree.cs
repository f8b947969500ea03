using System;
using EnvDTE80;
using EnvDTE;
using Microsoft.VisualStudio.CommandBars;
using AddInCore.AddInTree;

namespace CodeReviewAddIn.AddInTree
{
    public class CodeReviewAddInTree : AbstractAddInTree
    {
        public CodeReviewAddInTree(DTE2 application, AddIn addin) : base(application, addin) {}

        public override void BuildAddInTree()
        {
            // Only the Team System node is built and set as root here; its BuildNode attaches the
            // Analyze, Create work item and Settings nodes.
            ITreeNode Node = new TeamSystemNode(Application, AddIn);
            // The node is built before SetRoot, so the root is handed over already populated.
            Node.BuildNode();
            SetRoot(Node);
        }
    }

    public class TeamSystemNode : AbstractTreeNode
    {
        public TeamSystemNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            // Name is the command name and BtnText the visible label; keep Name unique among the
            // nodes.
            Name = "TeamSystemCommand";
            BtnText = "Team System";
            Description = "";
        }

        private CommandBarPopup _popup;

        /// <summary>
        /// The "Team System" popup of the host's menu bar, once BuildNode has added it.
        /// </summary>
        public CommandBarPopup Popup
        {
            get { return _popup; }
        }

        /// <summary>
        /// Adds the popup to the end of the menu bar and builds the command nodes under it.
        /// </summary>
        public override void BuildNode()
        {
            CommandBar menuBar = ((CommandBars)Application.CommandBars)["MenuBar"];
            _popup = (CommandBarPopup)menuBar.Controls.Add(MsoControlType.msoControlPopup,
                Type.Missing, Type.Missing, menuBar.Controls.Count + 1, true);
            _popup.Caption = BtnText;

            ITreeNode[] nodes = {
                new AnalyzeNode(Application, AddIn),
                new CreateWorkItemNode(Application, AddIn),
                new SettingsNode(Application, AddIn) };
            foreach (ITreeNode node in nodes)
            {
                AddNode(node);
                node.SetParent(this);
                node.BuildNode();
            }
        }
    }

    public class AnalyzeNode : CommandNode
    {
        public AnalyzeNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "CodeAnalyzeCommand";
            BtnText = "Analyze code";
            Description = "";
        }
    }

    public class CreateWorkItemNode : CommandNode
    {
        public CreateWorkItemNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "CreateWorkItemCommand";
            BtnText = "Create work item";
            Description = "";
        }
    }

    public class SettingsNode : CommandNode
    {
        public SettingsNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "SettingsCommand";
            BtnText = "Settings";
            Description = "";
        }
    }
}
