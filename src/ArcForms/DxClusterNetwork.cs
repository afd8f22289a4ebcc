/*
 * Lets the user edit the node list in an unbound grid and writes the rows back into the shared
 * list on closing. The first row, the placeholder, cannot be edited, and deleting is blocked while
 * it is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    public class DxClusterNetwork : Form
    {
        public DxClusterNetwork(ArcClientObjMgr objMgr)
        {
            this.InitializeComponent();
            // Mono's grid fails when a user adds a row to a bound list: the grid holds copies of the nodes,
            // written back into the same list (the Connect box's data source) on closing.
            this.nodes = objMgr.Caches.ArcConnects.List;
            foreach (ArcClientConnectDat node in this.nodes)
            {
                this.gridNodes.Rows.Add(node.Callsign, node.CliSettings);
            }
            // Assumes the list holds at least one node.
            this.gridNodes.Rows[0].ReadOnly = true;
        }

        private void DxClusterNetwork_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits a cell still being edited so its text is included.
            this.gridNodes.EndEdit();
            DataGridViewRow[] rows = this.gridNodes.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).ToArray();
            // Rows are copied by index into the existing objects, so the Connect box keeps the
            // same items. Extra rows append new items, and surplus items are removed from the end:
            // three nodes and two rows update nodes 0 and 1 and remove node 2. A blank cell stores
            // null.
            for (int i = 0; i < rows.Length; i++)
            {
                if (i == this.nodes.Count)
                {
                    this.nodes.Add(new ArcClientConnectDat());
                }
                this.nodes[i].Callsign = (string)rows[i].Cells[0].Value;
                this.nodes[i].CliSettings = (string)rows[i].Cells[1].Value;
            }
            while (this.nodes.Count > rows.Length)
            {
                this.nodes.RemoveAt(rows.Length);
            }
        }

        // Mono's Delete key removes the selected rows without raising UserDeletingRow.
        private void GridNodes_SelectionChanged(object sender, EventArgs e)
        {
            this.gridNodes.AllowUserToDeleteRows = !this.gridNodes.Rows[0].Selected;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gridNodes = new DataGridView();
            this.columnNode = new DataGridViewTextBoxColumn();
            this.columnSettings = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)this.gridNodes).BeginInit();
            this.SuspendLayout();

            this.gridNodes.AllowUserToAddRows = true;
            this.gridNodes.AllowUserToDeleteRows = true;
            this.gridNodes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridNodes.Columns.AddRange(new DataGridViewColumn[] { this.columnNode, this.columnSettings });
            this.gridNodes.Location = new Point(12, 12);
            this.gridNodes.Name = "gridNodes";
            this.gridNodes.Size = new Size(360, 200);
            this.gridNodes.TabIndex = 0;
            this.gridNodes.SelectionChanged += new EventHandler(this.GridNodes_SelectionChanged);

            this.columnNode.HeaderText = "Node";
            this.columnNode.Name = "columnNode";
            this.columnNode.Width = 120;

            this.columnSettings.HeaderText = "Host:Port";
            this.columnSettings.Name = "columnSettings";
            this.columnSettings.Width = 190;

            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(297, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.CloseButton_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 257);
            this.Controls.Add(this.gridNodes);
            this.Controls.Add(this.btnClose);
            this.Name = "DxClusterNetwork";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cluster Network";
            this.FormClosing += new FormClosingEventHandler(this.DxClusterNetwork_FormClosing);
            ((System.ComponentModel.ISupportInitialize)this.gridNodes).EndInit();
            this.ResumeLayout(false);
        }

        private readonly BindingList<ArcClientConnectDat> nodes;
        private DataGridView gridNodes;
        private DataGridViewTextBoxColumn columnNode;
        private DataGridViewTextBoxColumn columnSettings;
        private Button btnClose;
    }
}
