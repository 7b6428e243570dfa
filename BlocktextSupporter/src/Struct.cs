/*
 * Defines the block text data model: the metadata record, the TreeView node that carries it, and a
 * plain nested node used to store the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BlocktextSupporter
{
    [Serializable]
    [XmlInclude(typeof(TreeNode))]
    public class BlocktextTreeNode : TreeNode
    {
        public override object Clone()
        {
            // The cast needs base.Clone to return a BlocktextTreeNode. The BlocktextInfo reference
            // is then shared with the original, not copied.
            BlocktextTreeNode n = (BlocktextTreeNode)base.Clone();
            n.BlocktextInfo = this.BlocktextInfo;
            return n;
        }


        public BlocktextInfo BlocktextInfo = new BlocktextInfo();
    }

    [Serializable]
    public class BlocktextInfo
    {
        /// <summary>
        /// Each new instance gets a fresh GUID. Deserialization replaces it with the stored value.
        /// </summary>
        public Guid GUID        = Guid.NewGuid();
        public string titel     = string.Empty;
        public string textDatei = string.Empty;
        public bool istOrdner   = false;
        public bool istLoeschbar= true;
    }

    public class BlocktextNode
    {
        public BlocktextInfo BlocktextInfo = new BlocktextInfo();
        public List<BlocktextNode> node = new List<BlocktextNode>();
    }
}
