namespace Selsanix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Double buffered tree view with node lookup.
    /// </summary>
    [ToolboxBitmap(typeof(TreeView))]
    public class ATreeView : TreeView
    {
        /// <summary>
        /// Message for "tree view extended styles".
        /// </summary>
        private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;

        /// <summary>
        /// TreeView extended style for double buffered painting and animation.
        /// </summary>
        private const int TVS_EX_DOUBLEBUFFER = 0x00000004;
        
        /// <summary>
        /// Find by kind.
        /// </summary>
        private enum FindTypes
        {
            /// <summary>
            /// Tag compares the node's Tag with object.Equals, so a boxed value matches an equal
            /// value and a null Tag matches a null search object.
            /// </summary>
            Tag,
            /// <summary>
            /// Path compares against TreeNode.FullPath, whose parts are joined with the tree's
            /// PathSeparator.
            /// </summary>
            Path,
            Text,
        }

        /// <summary>
        /// Find kind.
        /// </summary>
        private FindTypes findType;

        /// <summary>
        /// Tree node to search.
        /// </summary>
        private TreeNode nodeFound;

        /// <summary>
        /// Initializes a new instance of the <see cref="ATreeView"/> class. 
        /// Graphics is optimized with preventing any processing in WM_ERASEBKGND, increases performance.
        /// </summary>
        public ATreeView()
            : base()
        {
            // With both styles on, the background erase is skipped and painting goes through one
            // buffer, which cuts flicker while nodes are expanded or refilled.
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        /// <summary>
        /// Gets or sets the color of the tree view control background.
        /// </summary>
        public override Color BackColor
        {
            get => base.BackColor;
            set
            {
                base.BackColor = value;

                // For Visual Effects
                if (this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    // Switching the border style away and back makes the control apply the new
                    // background at once; a Fixed3D border does not repaint otherwise.
                    this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
            }
        }

        /// <summary>
        /// Handle the tree is ready to work.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            // Set extended properties of Tree View
            WinApi.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, TVS_EX_DOUBLEBUFFER, TVS_EX_DOUBLEBUFFER);

            // Color of background by default
            base.BackColor = this.BackColor;
            
            // Explorer theme of Windows Vista for Tree View to make lines transparent
            if (!DesignMode)
            {
                // Left out in the designer so the native theme call only runs when the program
                // itself runs.
                WinStyles.SetExplorerTheme(Handle);
            }

            // The base handler runs last, so HandleCreated subscribers already see the extended
            // style and theme.
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Handles the mouse down event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right click selects the node under the cursor before the base handler runs, so a
            // context menu acts on that node. A click on empty space keeps the current selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nd = this.GetNodeAt(e.X, e.Y);
                if (nd != null)
                {
                    this.SelectedNode = nd;
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Do finding.
        /// </summary>
        /// <param name="aNode">Tree node.</param>
        /// <param name="aObject">Searching object.</param>
        private void DoFind(TreeNode aNode, object aObject)
        {
            // Once a match is stored every later call returns here, so the first match in
            // depth-first order wins and no further subtrees are walked.
            if (this.nodeFound != null)
            {
                return;
            }

            // A node's own value is tested before its children, so a matching parent is returned
            // ahead of a matching descendant.
            switch (this.findType)
            {
                // Find by tag
                case FindTypes.Tag:
                    if (object.Equals(aNode.Tag, aObject))
                    {
                        nodeFound = aNode;
                        return;
                    }

                    break;

                // Find by path
                case FindTypes.Path:
                    if (object.Equals(aNode.FullPath, aObject))
                    {
                        nodeFound = aNode;
                        return;
                    }

                    break;

                // Find by text
                case FindTypes.Text:
                    if (object.Equals(aNode.Text, aObject))
                    {
                        nodeFound = aNode;
                        return;
                    }

                    break;
            }

            // Collapsed branches are searched too, because Nodes holds children whether or not
            // they are expanded.
            foreach (TreeNode nd in aNode.Nodes)
            {
                DoFind(nd, aObject);
            }
        }

        /// <summary>
        /// Lookup tree node by tag.
        /// </summary>
        /// <param name="aTag">Node tag object.</param>
        /// <returns>Tree node with specified tag.</returns>
        public TreeNode NodeByTag(object aTag)
        {
            // The result is cleared first because DoFind stops as soon as nodeFound is set; a
            // leftover result from an earlier search would be returned unchanged. Returns null
            // when nothing matches or the tree is empty.
            this.nodeFound = null;
            this.findType = FindTypes.Tag;
            foreach (TreeNode nd in this.Nodes)
            {
                this.DoFind(nd, aTag);
            }

            return this.nodeFound;
        }

        /// <summary>
        /// Lookup tree node by path.
        /// </summary>
        /// <param name="aPath">Node path.</param>
        /// <returns>Tree node with specified path.</returns>
        public TreeNode NodeByPath(string aPath)
        {
            // The path must be built with the current PathSeparator, because it is compared with
            // FullPath as a whole string.
            this.nodeFound = null;
            this.findType = FindTypes.Path;
            foreach (TreeNode nd in this.Nodes)
            {
                this.DoFind(nd, aPath);
            }

            return this.nodeFound;
        }

        /// <summary>
        /// Lookup tree node by text.
        /// </summary>
        /// <param name="aText">Node text.</param>
        /// <returns>Tree node with specified text.</returns>
        public TreeNode NodeByText(string aText)
        {
            // Text is compared exactly and with case sensitivity. When several nodes share the
            // text, the first one in depth-first order is returned.
            this.nodeFound = null;
            this.findType = FindTypes.Text;
            foreach (TreeNode nd in this.Nodes)
            {
                this.DoFind(nd, aText);
            }

            return this.nodeFound;
        }
    }
}
