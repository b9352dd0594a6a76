using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// The cover shown while the main window starts: the product name and a progress bar that
    /// Form1 moves from 0 to 100 before it closes the cover.
    /// </summary>
    public class FormCover : Form
    {
        private Label lblTitle;
        /// <summary>
        /// Public so Form1 can set its Value directly, within the 0 to 100 range set below.
        /// </summary>
        public ProgressBar progressBar1;

        public FormCover()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("SimSun", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 40);
            this.lblTitle.Size = new System.Drawing.Size(400, 50);
            this.lblTitle.Text = "Obvilia";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 120);
            this.progressBar1.Size = new System.Drawing.Size(340, 18);
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            // 
            // FormCover
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
