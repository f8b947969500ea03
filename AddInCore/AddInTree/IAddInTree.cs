/*
 * Contract for a buildable add-in tree that exposes its root and automation context.
 */
using EnvDTE;
using EnvDTE80;

namespace AddInCore.AddInTree
{
    public interface IAddInTree
    {
        void BuildAddInTree();
        ITreeNode Root { get; }
        AddIn AddIn { get; }
        DTE2 Application { get; }
    }
}
