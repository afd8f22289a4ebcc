using System;
using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    public class DxClusterNetwork : Form
    {
        public DxClusterNetwork(ArcClientObjMgr objMgr)
        {
            this.InitializeComponent();
            this.gridNodes.DataSource = objMgr.Caches.ArcConnects.List;
        }

        private void GridNodes_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (this.gridNodes.Rows.Count > 0)
            {
                this.gridNodes.Rows[0].ReadOnly = true;
            }
        }

        private void GridNodes_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = e.Row.Index == 0;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.gridNodes.EndEdit();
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
            this.gridNodes.AutoGenerateColumns = false;
            this.gridNodes.Columns.AddRange(new DataGridViewColumn[] { this.columnNode, this.columnSettings });
            this.gridNodes.Location = new Point(12, 12);
            this.gridNodes.Name = "gridNodes";
            this.gridNodes.Size = new Size(360, 200);
            this.gridNodes.TabIndex = 0;
            this.gridNodes.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.GridNodes_DataBindingComplete);
            this.gridNodes.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.GridNodes_UserDeletingRow);

            this.columnNode.DataPropertyName = "Callsign";
            this.columnNode.HeaderText = "Node";
            this.columnNode.Name = "columnNode";
            this.columnNode.Width = 120;

            this.columnSettings.DataPropertyName = "CliSettings";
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
            ((System.ComponentModel.ISupportInitialize)this.gridNodes).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView gridNodes;
        private DataGridViewTextBoxColumn columnNode;
        private DataGridViewTextBoxColumn columnSettings;
        private Button btnClose;
    }
}
