/*
 * A tree node with a text label and a child list; both constructors create the list, so Nodes is
 * never null unless a caller sets it to null.
 */
using System.Collections.Generic;

namespace SoHuHao
{
    public class ProNode
    {
        private string mText;
        public string Text
        {
            get { return this.mText; }
            set { this.mText = value; }
        }

        private List<ProNode> nodes;
        public List<ProNode> Nodes
        {
            get { return this.nodes; }
            set { this.nodes = value; }
        }

        public ProNode()
        {
            this.nodes = new List<ProNode>();
        }

        public ProNode(string text)
            : this()
        {
            this.mText = text;
        }
        
    }
}
