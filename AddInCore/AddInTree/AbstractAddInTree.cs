/*
 * Base for an add-in tree that keeps the automation object and add-in passed to its constructor,
 * and leaves building the tree to subclasses through BuildAddInTree.
 */
using EnvDTE;
using EnvDTE80;

namespace AddInCore.AddInTree
{
    public abstract class AbstractAddInTree : IAddInTree
    {
        /// <summary>
        /// The constructor does not set this, so Root stays null until SetRoot is called.
        /// </summary>
        private ITreeNode _root;
        private DTE2 _application;
        private AddIn _addin;

        protected AbstractAddInTree(DTE2 application, AddIn addin)
        {
            _application = application;
            _addin = addin;
        }

        public abstract void BuildAddInTree();

        public ITreeNode Root
        {
            get { return _root; }
        }

        public AddIn AddIn
        {
            get { return _addin; }
        }

        public DTE2 Application
        {
            get { return _application; }
        }

        public void SetRoot(ITreeNode node)
        {
            _root = node;
        }
    }
}
