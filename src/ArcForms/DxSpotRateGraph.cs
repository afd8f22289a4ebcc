/*
 * Draws a bar chart of DX spots per minute over the last hour, repainted once a second by a timer.
 * Each paint recounts the DX table's TIME column. A subclass narrows which rows count; the skimmer
 * graph keeps only rows tagged VV.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    public class DxSpotRateGraph : Form
    {
        private readonly ArcClientObjMgr objMgr;

        public DxSpotRateGraph(ArcClientObjMgr objMgr)
        {
            this.objMgr = objMgr;
            this.InitializeComponent();
        }

        protected virtual bool IsCounted(DataRow row)
        {
            return true;
        }

        /// <summary>
        /// The bucket index is whole minutes ago, so a row 2.5 minutes old lands in slot 2. Rows
        /// from the future, or 60 or more minutes old, are left out. TIME is stored as UTC, hence
        /// the UTC argument.
        /// </summary>
        internal int[] CountPerMinute(DateTime nowUtc)
        {
            int[] counts = new int[60];
            foreach (DataRow row in this.objMgr.Caches.Dx.Table.Rows)
            {
                if (!this.IsCounted(row))
                {
                    continue;
                }
                double minutesAgo = (nowUtc - (DateTime)row["TIME"]).TotalMinutes;
                if (minutesAgo >= 0 && minutesAgo < 60)
                {
                    counts[(int)minutesAgo]++;
                }
            }
            return counts;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void DxSpotRateGraph_Paint(object sender, PaintEventArgs e)
        {
            int[] counts = this.CountPerMinute(DateTime.UtcNow);
            // Starting at 1 keeps the scale finite when every bucket is empty.
            int max = 1;
            foreach (int count in counts)
            {
                max = Math.Max(max, count);
            }
            // Margins of 40 left, 24 top, 16 right and 28 bottom leave room for the labels. At the
            // default 600 by 300 size the plot is 544 by 248.
            Rectangle area = new Rectangle(40, 24, this.ClientSize.Width - 56, this.ClientSize.Height - 52);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            float barWidth = area.Width / 60f;
            for (int minute = 0; minute < 60; minute++)
            {
                float height = area.Height * counts[minute] / (float)max;
                // Minute 0 sits at the right edge next to "now", and each bar is inset one pixel
                // per side but at least one pixel wide. Example: a count of 5 with maximum 10 in a
                // 248-pixel plot gives a 124-pixel bar.
                float x = area.Right - (minute + 1) * barWidth;
                e.Graphics.FillRectangle(Brushes.SteelBlue, x + 1, area.Bottom - height, Math.Max(1f, barWidth - 2), height);
            }
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            e.Graphics.DrawString(max.ToString(), this.Font, Brushes.Black, 4, area.Top);
            e.Graphics.DrawString("0", this.Font, Brushes.Black, 4, area.Bottom - this.Font.Height);
            e.Graphics.DrawString("Spots a minute, last 60 minutes", this.Font, Brushes.Black, area.Left, 4);
            e.Graphics.DrawString("-60 min", this.Font, Brushes.Black, area.Left, area.Bottom + 4);
            e.Graphics.DrawString("now", this.Font, Brushes.Black, area.Right - 24, area.Bottom + 4);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timer it owns, so the ticks stop.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer = new Timer(this.components);
            this.SuspendLayout();

            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.Timer_Tick);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 300);
            this.DoubleBuffered = true;
            this.Name = "DxSpotRateGraph";
            this.ResizeRedraw = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DX Spot Rate";
            this.Paint += new PaintEventHandler(this.DxSpotRateGraph_Paint);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private Timer timer;
    }

    public class SkimmerSpotRateGraph : DxSpotRateGraph
    {
        public SkimmerSpotRateGraph(ArcClientObjMgr objMgr) : base(objMgr)
        {
            this.Text = "Skimmer Spot Rate";
        }

        protected override bool IsCounted(DataRow row)
        {
            return Convert.ToString(row["OKTAG"]) == "VV";
        }
    }
}
