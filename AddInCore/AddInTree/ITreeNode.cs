/*
 * Contract for an add-in tree node: parent and child links, the add-in context, a command, and
 * BuildNode to fill the node in.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;

namespace AddInCore.AddInTree
{
    public interface ITreeNode
    {
        ITreeNode Parent { get; }
        List<ITreeNode> ChildNodes { get; set; }
        Boolean HasChildNodes { get; }
        AddIn AddIn { get; }
        DTE2 Application { get; }
        Command Cmd { get; }
        void AddNode(ITreeNode node);
        void SetParent(ITreeNode parent);
        void BuildNode();
    }
}
