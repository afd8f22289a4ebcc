/*
 * Lets the user view multimedia settings and choose the chat alert sound in a dialog. On load,
 * three values from the multimedia config fill read-only text boxes. The file button picks a file
 * name, the listen button plays that file from the Client/bin folder next to the assembly, and Ok
 * writes the name back to the config and calls the IO multimedia Init before closing. Cancel
 * closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo.ArcIoClient;
using ArcClientEngine.ArcObjs;
using log4net;

namespace ArcClientUi.ArcForms
{
    public class CfgMultimedia : Form
    {
        private readonly static ILog m_log = LogManager.GetLogger(typeof(CfgMultimedia));
        /// <summary>
        /// Gives access to both the config (Cfg) and the IO objects (Io); every handler reads or
        /// writes settings through it.
        /// </summary>
        private ArcClientObjMgr m_arcObjMgr = null;
        
        /// <summary>
        /// The manager is stored before the controls are built, so it is set by the time the Load
        /// handler runs.
        /// </summary>
        public CfgMultimedia(ArcClientObjMgr om)
        {
            m_arcObjMgr = om;
            
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the third box can change later, through the file picker, and only that value is
        /// saved by Ok.
        /// </summary>
        private void CfgMultimedia_Load(object sender, EventArgs e)
        {
            this.textBoxMultimediaAlertExample.Text = m_arcObjMgr.Cfg.Multimedia.AlertExampleFile;
            this.textBoxMultimediaFilter.Text = m_arcObjMgr.Cfg.Multimedia.MultimediaFilter;
            this.textBoxMultimediaChatAlertExampleFile.Text = m_arcObjMgr.Cfg.Multimedia.AlertFile;
        }

        private void cfgRevert_Click(object sender, EventArgs e)
        {
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string ARCFILEPATH = System.IO.Path.GetDirectoryName(_assembly.Location) + "/Client/bin";

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = ARCFILEPATH;
            openFileDialog.Filter = "WAV格式(*.wav)|*.wav|所有文件(*.*)|*.*";
            // FilterIndex is 1-based, so 2 selects the second filter entry, the one for all files.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // SafeFileName keeps only the file name and drops the folder, so playback and
                // saving both assume the file lives in Client/bin.
                textBoxMultimediaChatAlertExampleFile.Text = openFileDialog.SafeFileName;
            }
            openFileDialog.Dispose();
        }

        private void cfgCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cfgOk_Click(object sender, EventArgs e)
        {
            // The new file name is written to the config before Init is called.
            m_arcObjMgr.Cfg.Multimedia.AlertFile = this.textBoxMultimediaChatAlertExampleFile.Text;
            m_arcObjMgr.Io.Multimedia.Init();

            this.Close();
        }

        private void cfgTryListen_Click(object sender, EventArgs e)
        {
            try
            {
                System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
                string ARCFILEPATH = System.IO.Path.GetDirectoryName(_assembly.Location);
                // For example, a chosen file "ding.wav" is played from <assembly
                // folder>/Client/bin/ding.wav.
                string filePath = ARCFILEPATH + "/Client/bin/" + this.textBoxMultimediaChatAlertExampleFile.Text;

                
                SoundPlayer player = new SoundPlayer(filePath);
                // Load reads the whole file first, so a missing or unreadable file throws here,
                // before Play is called.
                player.Load();
                player.Play();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the user sees nothing and the dialog stays
                // open.
                m_log.Error(ex.Message);
            }
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cfgOk = new System.Windows.Forms.Button();
            this.cfgRevertButton = new System.Windows.Forms.Button();
            this.textBoxMultimediaChatAlertExampleFile = new System.Windows.Forms.TextBox();
            this.labelMultimediaChatAlertFile = new System.Windows.Forms.Label();
            this.textBoxMultimediaFilter = new System.Windows.Forms.TextBox();
            this.textBoxMultimediaAlertExample = new System.Windows.Forms.TextBox();
            this.labelMultimediaFilter = new System.Windows.Forms.Label();
            this.labelMultimediaChatAlertExampleFile = new System.Windows.Forms.Label();
            this.cfgCancel = new System.Windows.Forms.Button();
            this.cfgTryListen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cfgOk
            // 
            this.cfgOk.Location = new System.Drawing.Point(208, 135);
            this.cfgOk.Name = "cfgOk";
            this.cfgOk.Size = new System.Drawing.Size(75, 23);
            this.cfgOk.TabIndex = 0;
            this.cfgOk.Text = "Ok";
            this.cfgOk.UseVisualStyleBackColor = true;
            this.cfgOk.Click += new System.EventHandler(this.cfgOk_Click);
            // 
            // cfgRevertButton
            // 
            this.cfgRevertButton.Location = new System.Drawing.Point(281, 92);
            this.cfgRevertButton.Name = "cfgRevertButton";
            this.cfgRevertButton.Size = new System.Drawing.Size(32, 23);
            this.cfgRevertButton.TabIndex = 6;
            this.cfgRevertButton.Text = "Revert";
            this.cfgRevertButton.UseVisualStyleBackColor = true;
            this.cfgRevertButton.Click += new System.EventHandler(this.cfgRevert_Click);
            // 
            // textBoxMultimediaChatAlertExampleFile
            // 
            this.textBoxMultimediaChatAlertExampleFile.Location = new System.Drawing.Point(78, 94);
            this.textBoxMultimediaChatAlertExampleFile.Name = "textBoxMultimediaChatAlertExampleFile";
            this.textBoxMultimediaChatAlertExampleFile.ReadOnly = true;
            this.textBoxMultimediaChatAlertExampleFile.Size = new System.Drawing.Size(196, 20);
            this.textBoxMultimediaChatAlertExampleFile.TabIndex = 5;
            // 
            // labelMultimediaChatAlertFile
            // 
            this.labelMultimediaChatAlertFile.AutoSize = true;
            this.labelMultimediaChatAlertFile.Location = new System.Drawing.Point(12, 93);
            this.labelMultimediaChatAlertFile.Name = "labelMultimediaChatAlertFile";
            this.labelMultimediaChatAlertFile.Size = new System.Drawing.Size(47, 13);
            this.labelMultimediaChatAlertFile.TabIndex = 4;
            this.labelMultimediaChatAlertFile.Text = "AlertSound\uFF1A(文件需要在\\Client\\bin目录下)";
            // 
            // textBoxMultimediaFilter
            // 
            this.textBoxMultimediaFilter.Location = new System.Drawing.Point(78, 56);
            this.textBoxMultimediaFilter.Name = "textBoxMultimediaFilter";
            this.textBoxMultimediaFilter.ReadOnly = true;
            this.textBoxMultimediaFilter.Size = new System.Drawing.Size(510, 20);
            this.textBoxMultimediaFilter.TabIndex = 15;
            // 
            // textBoxMultimediaAlertExample
            // 
            this.textBoxMultimediaAlertExample.Location = new System.Drawing.Point(78, 18);
            this.textBoxMultimediaAlertExample.Name = "textBoxMultimediaAlertExample";
            this.textBoxMultimediaAlertExample.ReadOnly = true;
            this.textBoxMultimediaAlertExample.Size = new System.Drawing.Size(196, 20);
            this.textBoxMultimediaAlertExample.TabIndex = 14;
            // 
            // labelMultimediaFilter
            // 
            this.labelMultimediaFilter.AutoSize = true;
            this.labelMultimediaFilter.Location = new System.Drawing.Point(12, 57);
            this.labelMultimediaFilter.Name = "labelMultimediaFilter";
            this.labelMultimediaFilter.Size = new System.Drawing.Size(29, 13);
            this.labelMultimediaFilter.TabIndex = 13;
            this.labelMultimediaFilter.Text = "Filter：按\";\"分割";
            // 
            // labelMultimediaChatAlertExampleFile
            // 
            this.labelMultimediaChatAlertExampleFile.AutoSize = true;
            this.labelMultimediaChatAlertExampleFile.Location = new System.Drawing.Point(12, 21);
            this.labelMultimediaChatAlertExampleFile.Name = "labelMultimediaChatAlertExampleFile";
            this.labelMultimediaChatAlertExampleFile.Size = new System.Drawing.Size(60, 13);
            this.labelMultimediaChatAlertExampleFile.TabIndex = 12;
            this.labelMultimediaChatAlertExampleFile.Text = "AlertExampleFile：";
            // 
            // cfgCancel
            // 
            this.cfgCancel.Location = new System.Drawing.Point(364, 135);
            this.cfgCancel.Name = "cfgCancel";
            this.cfgCancel.Size = new System.Drawing.Size(75, 23);
            this.cfgCancel.TabIndex = 16;
            this.cfgCancel.Text = "Cancel";
            this.cfgCancel.UseVisualStyleBackColor = true;
            this.cfgCancel.Click += new System.EventHandler(this.cfgCancel_Click);
            // 
            // cfgTryListen
            // 
            this.cfgTryListen.Location = new System.Drawing.Point(319, 92);
            this.cfgTryListen.Name = "cfgTryListen";
            this.cfgTryListen.Size = new System.Drawing.Size(53, 23);
            this.cfgTryListen.TabIndex = 17;
            this.cfgTryListen.Text = "试听";
            this.cfgTryListen.UseVisualStyleBackColor = true;
            this.cfgTryListen.Click += new System.EventHandler(this.cfgTryListen_Click);
            // 
            // CfgMultimedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 170);
            this.Controls.Add(this.cfgTryListen);
            this.Controls.Add(this.cfgCancel);
            this.Controls.Add(this.cfgRevertButton);
            this.Controls.Add(this.textBoxMultimediaChatAlertExampleFile);
            this.Controls.Add(this.textBoxMultimediaFilter);
            this.Controls.Add(this.labelMultimediaChatAlertFile);
            this.Controls.Add(this.textBoxMultimediaAlertExample);
            this.Controls.Add(this.labelMultimediaFilter);
            this.Controls.Add(this.labelMultimediaChatAlertExampleFile);
            this.Controls.Add(this.cfgOk);
            this.Name = "CfgMultimedia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Multimedia";
            this.Load += new System.EventHandler(this.CfgMultimedia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cfgOk;
        private System.Windows.Forms.Label labelMultimediaChatAlertFile;
        private System.Windows.Forms.TextBox textBoxMultimediaFilter;
        private System.Windows.Forms.Label labelMultimediaFilter;
        private System.Windows.Forms.Label labelMultimediaChatAlertExampleFile;
        private System.Windows.Forms.Button cfgCancel;
        private System.Windows.Forms.Button cfgRevertButton;
        private System.Windows.Forms.TextBox textBoxMultimediaChatAlertExampleFile;
        private System.Windows.Forms.TextBox textBoxMultimediaAlertExample;
        private System.Windows.Forms.Button cfgTryListen;
        #endregion
    }
}
