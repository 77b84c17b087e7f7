/*
 * Tree node for a named grouping folder, labelled with its TreeNodeType and drawn with a fixed
 * image.
 */
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using System.Xml.Serialization;
using Microsoft.SqlServer.Management.Common;

namespace SMO
{
    public class CustomTreeNode : TreeNode
    {
        public CustomTreeNode(TreeNodeType nodeType) : base()
        {
            this.NodeType = nodeType;
            this.Text = nodeType.ToString();
            // Tag points to the node itself, so Is<CustomTreeNode> matches and GetDatabase climbs
            // past it to the parent node.
            this.Tag = this;
            this.ImageIndex = 2;
            this.SelectedImageIndex = this.ImageIndex;
        }

        public TreeNodeType NodeType { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
