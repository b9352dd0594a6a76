namespace Obvilia
{
    partial class FormNotes
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotes));
            this.panConfig = new System.Windows.Forms.Panel();
            this.cbxHideWhenEmpty = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radBtnEffect_AlwaysFloat = new System.Windows.Forms.RadioButton();
            this.radBtnEffect_AutoDisplay = new System.Windows.Forms.RadioButton();
            this.radStyle2 = new System.Windows.Forms.RadioButton();
            this.radStyle4 = new System.Windows.Forms.RadioButton();
            this.radStyle3 = new System.Windows.Forms.RadioButton();
            this.radStyle1 = new System.Windows.Forms.RadioButton();
            this.cbxEnableMiniNotes = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.picBoxStyle4 = new System.Windows.Forms.PictureBox();
            this.picBoxStyle3 = new System.Windows.Forms.PictureBox();
            this.picBoxStyle2 = new System.Windows.Forms.PictureBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.picBoxStyle1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panMain = new Obvilia.DragablePanel();
            this.panBtns = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBrowserMainInterface = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.tabPanelMissions = new Obvilia.DragableLayoutPanelInPanel();
            this.picIcon4 = new System.Windows.Forms.PictureBox();
            this.picIcon3 = new System.Windows.Forms.PictureBox();
            this.picIcon2 = new System.Windows.Forms.PictureBox();
            this.picIcon1 = new System.Windows.Forms.PictureBox();
            this.lblMission1 = new Obvilia.DragableLableInPanel();
            this.lblMission2 = new Obvilia.DragableLableInPanel();
            this.lblMission3 = new Obvilia.DragableLableInPanel();
            this.lblMission4 = new Obvilia.DragableLableInPanel();
            this.lblMission5 = new Obvilia.DragableLableInPanel();
            this.picIcon5 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new Obvilia.DragableLabel(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panConfig.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle1)).BeginInit();
            this.panMain.SuspendLayout();
            this.panBtns.SuspendLayout();
            this.tabPanelMissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon5)).BeginInit();
            this.SuspendLayout();
            // 
            // panConfig
            // 
            resources.ApplyResources(this.panConfig, "panConfig");
            this.panConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panConfig.Controls.Add(this.cbxHideWhenEmpty);
            this.panConfig.Controls.Add(this.panel1);
            this.panConfig.Controls.Add(this.radStyle2);
            this.panConfig.Controls.Add(this.radStyle4);
            this.panConfig.Controls.Add(this.radStyle3);
            this.panConfig.Controls.Add(this.radStyle1);
            this.panConfig.Controls.Add(this.cbxEnableMiniNotes);
            this.panConfig.Controls.Add(this.label5);
            this.panConfig.Controls.Add(this.picBoxStyle4);
            this.panConfig.Controls.Add(this.picBoxStyle3);
            this.panConfig.Controls.Add(this.picBoxStyle2);
            this.panConfig.Controls.Add(this.linkLabel4);
            this.panConfig.Controls.Add(this.picBoxStyle1);
            this.panConfig.Name = "panConfig";
            this.toolTip1.SetToolTip(this.panConfig, resources.GetString("panConfig.ToolTip"));
            // 
            // cbxHideWhenEmpty
            // 
            resources.ApplyResources(this.cbxHideWhenEmpty, "cbxHideWhenEmpty");
            this.cbxHideWhenEmpty.BackColor = System.Drawing.Color.Transparent;
            this.cbxHideWhenEmpty.Name = "cbxHideWhenEmpty";
            this.toolTip1.SetToolTip(this.cbxHideWhenEmpty, resources.GetString("cbxHideWhenEmpty.ToolTip"));
            this.cbxHideWhenEmpty.UseVisualStyleBackColor = false;
            this.cbxHideWhenEmpty.CheckedChanged += new System.EventHandler(this.cbxHideWhenEmpty_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radBtnEffect_AlwaysFloat);
            this.panel1.Controls.Add(this.radBtnEffect_AutoDisplay);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // radBtnEffect_AlwaysFloat
            // 
            resources.ApplyResources(this.radBtnEffect_AlwaysFloat, "radBtnEffect_AlwaysFloat");
            this.radBtnEffect_AlwaysFloat.BackColor = System.Drawing.Color.Transparent;
            this.radBtnEffect_AlwaysFloat.Name = "radBtnEffect_AlwaysFloat";
            this.radBtnEffect_AlwaysFloat.TabStop = true;
            this.toolTip1.SetToolTip(this.radBtnEffect_AlwaysFloat, resources.GetString("radBtnEffect_AlwaysFloat.ToolTip"));
            this.radBtnEffect_AlwaysFloat.UseVisualStyleBackColor = false;
            this.radBtnEffect_AlwaysFloat.CheckedChanged += new System.EventHandler(this.radBtnEffect_AlwaysFloat_CheckedChanged);
            // 
            // radBtnEffect_AutoDisplay
            // 
            resources.ApplyResources(this.radBtnEffect_AutoDisplay, "radBtnEffect_AutoDisplay");
            this.radBtnEffect_AutoDisplay.BackColor = System.Drawing.Color.Transparent;
            this.radBtnEffect_AutoDisplay.Name = "radBtnEffect_AutoDisplay";
            this.radBtnEffect_AutoDisplay.TabStop = true;
            this.toolTip1.SetToolTip(this.radBtnEffect_AutoDisplay, resources.GetString("radBtnEffect_AutoDisplay.ToolTip"));
            this.radBtnEffect_AutoDisplay.UseVisualStyleBackColor = false;
            // 
            // radStyle2
            // 
            resources.ApplyResources(this.radStyle2, "radStyle2");
            this.radStyle2.BackColor = System.Drawing.Color.Transparent;
            this.radStyle2.Name = "radStyle2";
            this.radStyle2.TabStop = true;
            this.toolTip1.SetToolTip(this.radStyle2, resources.GetString("radStyle2.ToolTip"));
            this.radStyle2.UseVisualStyleBackColor = false;
            this.radStyle2.Click += new System.EventHandler(this.radStyle2_Click);
            // 
            // radStyle4
            // 
            resources.ApplyResources(this.radStyle4, "radStyle4");
            this.radStyle4.BackColor = System.Drawing.Color.Transparent;
            this.radStyle4.Name = "radStyle4";
            this.radStyle4.TabStop = true;
            this.toolTip1.SetToolTip(this.radStyle4, resources.GetString("radStyle4.ToolTip"));
            this.radStyle4.UseVisualStyleBackColor = false;
            this.radStyle4.Click += new System.EventHandler(this.radStyle4_Click);
            // 
            // radStyle3
            // 
            resources.ApplyResources(this.radStyle3, "radStyle3");
            this.radStyle3.BackColor = System.Drawing.Color.Transparent;
            this.radStyle3.Name = "radStyle3";
            this.radStyle3.TabStop = true;
            this.toolTip1.SetToolTip(this.radStyle3, resources.GetString("radStyle3.ToolTip"));
            this.radStyle3.UseVisualStyleBackColor = false;
            this.radStyle3.Click += new System.EventHandler(this.radStyle3_Click);
            // 
            // radStyle1
            // 
            resources.ApplyResources(this.radStyle1, "radStyle1");
            this.radStyle1.BackColor = System.Drawing.Color.Transparent;
            this.radStyle1.Name = "radStyle1";
            this.radStyle1.TabStop = true;
            this.toolTip1.SetToolTip(this.radStyle1, resources.GetString("radStyle1.ToolTip"));
            this.radStyle1.UseVisualStyleBackColor = false;
            this.radStyle1.Click += new System.EventHandler(this.radStyle1_Click);
            // 
            // cbxEnableMiniNotes
            // 
            resources.ApplyResources(this.cbxEnableMiniNotes, "cbxEnableMiniNotes");
            this.cbxEnableMiniNotes.BackColor = System.Drawing.Color.Transparent;
            this.cbxEnableMiniNotes.Name = "cbxEnableMiniNotes";
            this.toolTip1.SetToolTip(this.cbxEnableMiniNotes, resources.GetString("cbxEnableMiniNotes.ToolTip"));
            this.cbxEnableMiniNotes.UseVisualStyleBackColor = false;
            this.cbxEnableMiniNotes.CheckedChanged += new System.EventHandler(this.cbxEnableMiniNotes_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // picBoxStyle4
            // 
            resources.ApplyResources(this.picBoxStyle4, "picBoxStyle4");
            this.picBoxStyle4.BackColor = System.Drawing.Color.Transparent;
            this.picBoxStyle4.Name = "picBoxStyle4";
            this.picBoxStyle4.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxStyle4, resources.GetString("picBoxStyle4.ToolTip"));
            this.picBoxStyle4.Click += new System.EventHandler(this.radStyle4_Click);
            // 
            // picBoxStyle3
            // 
            resources.ApplyResources(this.picBoxStyle3, "picBoxStyle3");
            this.picBoxStyle3.BackColor = System.Drawing.Color.Transparent;
            this.picBoxStyle3.Name = "picBoxStyle3";
            this.picBoxStyle3.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxStyle3, resources.GetString("picBoxStyle3.ToolTip"));
            this.picBoxStyle3.Click += new System.EventHandler(this.radStyle3_Click);
            // 
            // picBoxStyle2
            // 
            resources.ApplyResources(this.picBoxStyle2, "picBoxStyle2");
            this.picBoxStyle2.BackColor = System.Drawing.Color.Transparent;
            this.picBoxStyle2.Name = "picBoxStyle2";
            this.picBoxStyle2.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxStyle2, resources.GetString("picBoxStyle2.ToolTip"));
            this.picBoxStyle2.Click += new System.EventHandler(this.radStyle2_Click);
            // 
            // linkLabel4
            // 
            resources.ApplyResources(this.linkLabel4, "linkLabel4");
            this.linkLabel4.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLabel4, resources.GetString("linkLabel4.ToolTip"));
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // picBoxStyle1
            // 
            resources.ApplyResources(this.picBoxStyle1, "picBoxStyle1");
            this.picBoxStyle1.BackColor = System.Drawing.Color.Transparent;
            this.picBoxStyle1.Name = "picBoxStyle1";
            this.picBoxStyle1.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxStyle1, resources.GetString("picBoxStyle1.ToolTip"));
            this.picBoxStyle1.Click += new System.EventHandler(this.radStyle1_Click);
            // 
            // panMain
            // 
            resources.ApplyResources(this.panMain, "panMain");
            this.panMain.BackColor = System.Drawing.Color.Transparent;
            this.panMain.Controls.Add(this.panBtns);
            this.panMain.Controls.Add(this.tabPanelMissions);
            this.panMain.Controls.Add(this.lblTitle);
            this.panMain.Name = "panMain";
            this.toolTip1.SetToolTip(this.panMain, resources.GetString("panMain.ToolTip"));
            // 
            // panBtns
            // 
            resources.ApplyResources(this.panBtns, "panBtns");
            this.panBtns.BackColor = System.Drawing.Color.Transparent;
            this.panBtns.Controls.Add(this.btnClose);
            this.panBtns.Controls.Add(this.btnBrowserMainInterface);
            this.panBtns.Controls.Add(this.btnConfig);
            this.panBtns.Name = "panBtns";
            this.toolTip1.SetToolTip(this.panBtns, resources.GetString("panBtns.ToolTip"));
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBrowserMainInterface
            // 
            resources.ApplyResources(this.btnBrowserMainInterface, "btnBrowserMainInterface");
            this.btnBrowserMainInterface.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowserMainInterface.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowserMainInterface.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBrowserMainInterface.FlatAppearance.BorderSize = 0;
            this.btnBrowserMainInterface.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBrowserMainInterface.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBrowserMainInterface.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowserMainInterface.Name = "btnBrowserMainInterface";
            this.btnBrowserMainInterface.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBrowserMainInterface, resources.GetString("btnBrowserMainInterface.ToolTip"));
            this.btnBrowserMainInterface.UseVisualStyleBackColor = false;
            this.btnBrowserMainInterface.Click += new System.EventHandler(this.btnBrowserMainInterface_Click);
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfig.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnConfig.FlatAppearance.BorderSize = 0;
            this.btnConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConfig.ForeColor = System.Drawing.Color.Transparent;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.TabStop = false;
            this.toolTip1.SetToolTip(this.btnConfig, resources.GetString("btnConfig.ToolTip"));
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // tabPanelMissions
            // 
            resources.ApplyResources(this.tabPanelMissions, "tabPanelMissions");
            this.tabPanelMissions.BackColor = System.Drawing.Color.Transparent;
            this.tabPanelMissions.Controls.Add(this.picIcon4, 0, 3);
            this.tabPanelMissions.Controls.Add(this.picIcon3, 0, 2);
            this.tabPanelMissions.Controls.Add(this.picIcon2, 0, 1);
            this.tabPanelMissions.Controls.Add(this.picIcon1, 0, 0);
            this.tabPanelMissions.Controls.Add(this.lblMission1, 1, 0);
            this.tabPanelMissions.Controls.Add(this.lblMission2, 1, 1);
            this.tabPanelMissions.Controls.Add(this.lblMission3, 1, 2);
            this.tabPanelMissions.Controls.Add(this.lblMission4, 1, 3);
            this.tabPanelMissions.Controls.Add(this.lblMission5, 1, 4);
            this.tabPanelMissions.Controls.Add(this.picIcon5, 0, 4);
            this.tabPanelMissions.Name = "tabPanelMissions";
            this.toolTip1.SetToolTip(this.tabPanelMissions, resources.GetString("tabPanelMissions.ToolTip"));
            this.tabPanelMissions.DoubleClick += new System.EventHandler(this.tabPanelMissions_DoubleClick);
            // 
            // picIcon4
            // 
            resources.ApplyResources(this.picIcon4, "picIcon4");
            this.picIcon4.Name = "picIcon4";
            this.picIcon4.TabStop = false;
            this.toolTip1.SetToolTip(this.picIcon4, resources.GetString("picIcon4.ToolTip"));
            // 
            // picIcon3
            // 
            resources.ApplyResources(this.picIcon3, "picIcon3");
            this.picIcon3.Name = "picIcon3";
            this.picIcon3.TabStop = false;
            this.toolTip1.SetToolTip(this.picIcon3, resources.GetString("picIcon3.ToolTip"));
            // 
            // picIcon2
            // 
            resources.ApplyResources(this.picIcon2, "picIcon2");
            this.picIcon2.Name = "picIcon2";
            this.picIcon2.TabStop = false;
            this.toolTip1.SetToolTip(this.picIcon2, resources.GetString("picIcon2.ToolTip"));
            // 
            // picIcon1
            // 
            resources.ApplyResources(this.picIcon1, "picIcon1");
            this.picIcon1.Name = "picIcon1";
            this.picIcon1.TabStop = false;
            this.toolTip1.SetToolTip(this.picIcon1, resources.GetString("picIcon1.ToolTip"));
            // 
            // lblMission1
            // 
            resources.ApplyResources(this.lblMission1, "lblMission1");
            this.lblMission1.Name = "lblMission1";
            this.toolTip1.SetToolTip(this.lblMission1, resources.GetString("lblMission1.ToolTip"));
            this.lblMission1.DoubleClick += new System.EventHandler(this.lblMission_DoubleClick);
            // 
            // lblMission2
            // 
            resources.ApplyResources(this.lblMission2, "lblMission2");
            this.lblMission2.Name = "lblMission2";
            this.toolTip1.SetToolTip(this.lblMission2, resources.GetString("lblMission2.ToolTip"));
            this.lblMission2.DoubleClick += new System.EventHandler(this.lblMission_DoubleClick);
            // 
            // lblMission3
            // 
            resources.ApplyResources(this.lblMission3, "lblMission3");
            this.lblMission3.Name = "lblMission3";
            this.toolTip1.SetToolTip(this.lblMission3, resources.GetString("lblMission3.ToolTip"));
            this.lblMission3.DoubleClick += new System.EventHandler(this.lblMission_DoubleClick);
            // 
            // lblMission4
            // 
            resources.ApplyResources(this.lblMission4, "lblMission4");
            this.lblMission4.Name = "lblMission4";
            this.toolTip1.SetToolTip(this.lblMission4, resources.GetString("lblMission4.ToolTip"));
            this.lblMission4.DoubleClick += new System.EventHandler(this.lblMission_DoubleClick);
            // 
            // lblMission5
            // 
            resources.ApplyResources(this.lblMission5, "lblMission5");
            this.lblMission5.Name = "lblMission5";
            this.toolTip1.SetToolTip(this.lblMission5, resources.GetString("lblMission5.ToolTip"));
            this.lblMission5.DoubleClick += new System.EventHandler(this.lblMission_DoubleClick);
            // 
            // picIcon5
            // 
            resources.ApplyResources(this.picIcon5, "picIcon5");
            this.picIcon5.Name = "picIcon5";
            this.picIcon5.TabStop = false;
            this.toolTip1.SetToolTip(this.picIcon5, resources.GetString("picIcon5.ToolTip"));
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Name = "lblTitle";
            this.toolTip1.SetToolTip(this.lblTitle, resources.GetString("lblTitle.ToolTip"));
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormNotes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ControlBox = false;
            this.Controls.Add(this.panConfig);
            this.Controls.Add(this.panMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNotes";
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TransparencyKey = System.Drawing.Color.Gainsboro;
            this.Load += new System.EventHandler(this.FormNotes_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNotes_FormClosed);
            this.LocationChanged += new System.EventHandler(this.FormNotes_LocationChanged);
            this.panConfig.ResumeLayout(false);
            this.panConfig.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStyle1)).EndInit();
            this.panMain.ResumeLayout(false);
            this.panMain.PerformLayout();
            this.panBtns.ResumeLayout(false);
            this.tabPanelMissions.ResumeLayout(false);
            this.tabPanelMissions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panConfig;
        private System.Windows.Forms.PictureBox picBoxStyle4;
        private System.Windows.Forms.PictureBox picBoxStyle3;
        private System.Windows.Forms.PictureBox picBoxStyle2;
        private System.Windows.Forms.PictureBox picBoxStyle1;
        private System.Windows.Forms.PictureBox picIcon4;
        private System.Windows.Forms.PictureBox picIcon3;
        private System.Windows.Forms.PictureBox picIcon2;
        private System.Windows.Forms.PictureBox picIcon1;
        private System.Windows.Forms.PictureBox picIcon5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton radBtnEffect_AutoDisplay;
        private System.Windows.Forms.RadioButton radBtnEffect_AlwaysFloat;
        private System.Windows.Forms.CheckBox cbxEnableMiniNotes;
        private System.Windows.Forms.Button btnBrowserMainInterface;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Panel panBtns;
        private System.Windows.Forms.RadioButton radStyle1;
        private System.Windows.Forms.RadioButton radStyle2;
        private System.Windows.Forms.RadioButton radStyle4;
        private System.Windows.Forms.RadioButton radStyle3;
        private System.Windows.Forms.Timer timer1;
        private DragablePanel panMain;
        private DragableLabel lblTitle;
        private DragableLableInPanel lblMission1;
        private DragableLableInPanel lblMission2;
        private DragableLableInPanel lblMission3;
        private DragableLableInPanel lblMission4;
        private DragableLableInPanel lblMission5;
        private System.Windows.Forms.Panel panel1;
        private DragableLayoutPanelInPanel tabPanelMissions;
        private System.Windows.Forms.CheckBox cbxHideWhenEmpty;
    }
}
