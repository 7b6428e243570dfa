/*
 * Stores the block text tree for Settings.xml and moves it between a WinForms TreeView and an
 * XML-friendly list of BlocktextNode objects. Before saving, ErstelleBlocktextTreeViewNodes walks
 * the live tree recursively into BlocktextTreeViewNodes. After loading, LadeBlocktextTreeViewNodes
 * rebuilds the tree from that list. Serialize and Deserialize write and read the whole object with
 * XmlSerializer.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

#endregion

namespace BlocktextSupporter
{
    [Serializable]
    public class ConfigurationSerialize
    {
        public ConfigurationSerialize()
        {
            BlocktextTreeViewNodes = new List<BlocktextNode>();
        }

        public List<BlocktextNode> BlocktextTreeViewNodes = new List<BlocktextNode>();

        public static void Serialize(string file, ConfigurationSerialize c)
        {
            XmlSerializer sw = new XmlSerializer(c.GetType());
            using (StreamWriter writer = File.CreateText(file))
            {
                sw.Serialize(writer, c);
                writer.Flush();
                writer.Close();
            }
        }

        public static ConfigurationSerialize Deserialize(string file)
        {
            XmlSerializer sw = new XmlSerializer(typeof(ConfigurationSerialize));

            using (StreamReader reader = File.OpenText(file))
            {
                ConfigurationSerialize cfg = (ConfigurationSerialize)sw.Deserialize(reader);
                reader.Close();

                return cfg;
            }
        }


        public void ErstelleBlocktextTreeViewNodes(TreeNodeCollection nodes)
        {
            BlocktextTreeViewNodes = new List<BlocktextNode>();
            BlocktextTreeViewNodes = TraverseTree(nodes);
        }

        private List<BlocktextNode> TraverseTree(TreeNodeCollection nodes)
        {
            List<BlocktextNode> l = new List<BlocktextNode>();
            // The foreach casts every node to BlocktextTreeNode, so a plain TreeNode in the
            // collection throws InvalidCastException. For a folder A that holds a text B, the
            // result is [A with node [B]].
            foreach (BlocktextTreeNode n in nodes)
            {
                BlocktextNode blocknode = new BlocktextNode();
                // The same BlocktextInfo object is referenced rather than copied, so the list
                // entry and the tree node share it.
                blocknode.BlocktextInfo = n.BlocktextInfo;
                blocknode.node = TraverseTree(n.Nodes);
                l.Add(blocknode);
            }
            return l;
        }

        public void LadeBlocktextTreeViewNodes(TreeNodeCollection col)
        {
            // Clearing first stops repeated loads from adding the tree twice.
            col.Clear();
            TraverseTreeAddNode(BlocktextTreeViewNodes, col);
        }

        private void TraverseTreeAddNode(List<BlocktextNode> nodes, TreeNodeCollection col)
        {
            foreach (BlocktextNode n in nodes)
            {
                BlocktextTreeNode newnode = new BlocktextTreeNode();
                newnode.BlocktextInfo = n.BlocktextInfo;
                newnode.Text        = newnode.BlocktextInfo.titel;
                // Picks the image key from istOrdner: folders get "Ordner" and texts get
                // "Blocktext".
                newnode.ImageKey    = newnode.BlocktextInfo.istOrdner ? "Ordner" : "Blocktext";
                TraverseTreeAddNode(n.node, newnode.Nodes);
                col.Add(newnode);
            }
        }
    }
}
