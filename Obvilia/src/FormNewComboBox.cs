using System;
using System.Data;
using System.Windows.Forms;

namespace Obvilia
{
    /// <summary>
    /// Asks for the name of a new priority ("priority") or mission type ("types") from the quick
    /// bar. The name is left in _comboBoxNewValue ("" when cancelled); the caller writes the file.
    /// </summary>
    public class FormNewComboBox : Form
    {
        /// <summary>
        /// Static so the value outlives the dialog. The constructor clears it, so closing without a
        /// valid name always leaves "".
        /// </summary>
        public static string _comboBoxNewValue = "";

        private string _kind;
        private Label lblName;
        private TextBox txtName;
        private Button btnOk;
        private Button btnCancel;

        public FormNewComboBox(string kind)
        {
            this._kind = kind;
            _comboBoxNewValue = "";
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Text = this._kind == "priority" ? "请输入新的优先级名称：" : "请输入新的任务类型名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(15, 38);
            this.txtName.Size = new System.Drawing.Size(260, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(119, 72);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 72);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // FormNewComboBox
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 108);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = this._kind == "priority" ? "新建优先级" : "新建任务类型";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Spaces around the name are dropped before both checks, so "  " counts as empty.
            string name = this.txtName.Text.Trim();
            bool isPri = this._kind == "priority";
            if (name == string.Empty)
            {
                MessageBox.Show(isPri ? Properties.Resources.mbxWrongQuickMissionPri : Properties.Resources.mbxWrongQuickMissionType);
                return;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(isPri ? "../../data/priority.xml" : "../../data/types.xml");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Exact, case-sensitive match on the trimmed name. priority.xml keeps names in
                // "name", types.xml in "typeName".
                if (row[isPri ? "name" : "typeName"].ToString() == name)
                {
                    MessageBox.Show(isPri ? Properties.Resources.mbxDuplicatePriority : Properties.Resources.mbxDuplicateType);
                    return;
                }
            }

            // Reached only after both checks pass; after a warning the dialog stays open.
            _comboBoxNewValue = name;
            this.Close();
        }
    }
}
