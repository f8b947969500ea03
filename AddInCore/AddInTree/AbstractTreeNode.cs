/*
 * Base node for the add-in tree: each node carries the automation object, the add-in, a command
 * and display text, plus links to its children and parent. Subclasses fill in a node through
 * BuildNode, and only a subclass can set Cmd. AddNode adds a child but does not set that child's
 * parent, so SetParent has to be called on its own to link both ways.
 */
using System;
using System.Collections.Generic;
using EnvDTE80;
using EnvDTE;

namespace AddInCore.AddInTree
{
    public abstract class AbstractTreeNode : ITreeNode, IDisposable
    {
        private List<ITreeNode> _childNodes = new List<ITreeNode>();
        private ITreeNode _parent;
        /// <summary>
        /// Because this lock is static, every node of every subclass shares it. Only AddNode takes
        /// it; the ChildNodes getter and setter do not.
        /// </summary>
        private static readonly object _lockObj = new object();
        
        protected AbstractTreeNode(DTE2 application, AddIn addin)
        {
            _application = application;
            _addin = addin;
        }

        public List<ITreeNode> ChildNodes
        {
            get { return _childNodes; }
            set { _childNodes = value; }
        }

        public void AddNode(ITreeNode node)
        {
            // A null child is rejected before the list is touched.
            if (node == null)
                throw new ArgumentNullException("node");
            lock (_lockObj)
                _childNodes.Add(node);
        }

        public Boolean HasChildNodes
        {
            get { return _childNodes.Count > 0; }
        }

        public ITreeNode Parent
        {
            get { return _parent; }
        }

        public void SetParent(ITreeNode parent)
        {
            _parent = parent;
        }

        public AddIn AddIn
        {
            get { return _addin; }
        }

        public DTE2 Application
        {
            get { return _application; }
        }

        public Command Cmd
        {
            get { return _cmd; }
            protected set { _cmd = value; }
        }

        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String BtnText
        {
            get { return _btnText; }
            set { _btnText = value; }
        }

        public abstract void BuildNode();

        /// <summary>
        /// This method is empty, so disposing a node releases nothing and leaves its child and
        /// parent links as they were.
        /// </summary>
        public void Dispose()
        {
        }

        private DTE2 _application;
        private AddIn _addin;
        private String _description;
        private String _name;
        private String _btnText;
        private Command _cmd;

    }
}
