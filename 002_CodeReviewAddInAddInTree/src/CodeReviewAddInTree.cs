using EnvDTE80;
using EnvDTE;
using AddInCore.AddInTree;

namespace CodeReviewAddIn.AddInTree
{
    public class CodeReviewAddInTree : AbstractAddInTree
    {
        public CodeReviewAddInTree(DTE2 application, AddIn addin) : base(application, addin) {}

        public override void BuildAddInTree()
        {
            // Only the Team System node is built and set as root; the Analyze, Create work item
            // and Settings nodes are never attached to it here, so they appear only if the base
            // node's BuildNode adds them.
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
    }

    public class AnalyzeNode : AbstractTreeNode
    {
        public AnalyzeNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "CodeAnalyzeCommand";
            BtnText = "Analyze code";
            Description = "";
        }
    }

    public class CreateWorkItemNode : AbstractTreeNode
    {
        public CreateWorkItemNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "CreateWorkItemCommand";
            BtnText = "Create work item";
            Description = "";
        }
    }

    public class SettingsNode : AbstractTreeNode
    {
        public SettingsNode(DTE2 application, AddIn addin) : base(application, addin)
        {
            Name = "SettingsCommand";
            BtnText = "Settings";
            Description = "";
        }
    }
}
