using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Obvilia.Properties;

namespace Obvilia
{
    /// <summary>
    /// 注册：显示注册状态、到期日期和本机机器码，提供购买链接，并接受注册码。注册码的核对与
    /// Form1.menuItem23_Click 相同，只有与本机机器码相符时才保存到 sysInfo.xml。
    /// </summary>
    public class FormGeg : Form
    {
        private MsgBoxWithCheckBoxReturn _ret;
        private string _mc;

        private Label lblStatus;
        private Label lblEndDate;
        private Label lblMachineCode;
        private TextBox txtMachineCode;
        private Button btnCopy;
        private LinkLabel linkBuy;
        private Label lblRegCode;
        private TextBox txtRegCode;
        private Button btnOk;
        private Button btnCancel;

        public FormGeg(string lang, string statusText, string endDate, MsgBoxWithCheckBoxReturn ret)
        {
            InitializeComponent();
            _ret = ret;
            // A code is accepted only when decodeRegCode returns exactly this bsDPEncr form of the
            // machine code.
            _mc = Form1.bsDPEncr(new FS_GetMcieoe().getMcieoe());
            this.lblStatus.Text = "注册状态：" + statusText;
            this.lblEndDate.Text = "到期日期：" + endDate;
            this.txtMachineCode.Text = _mc;
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.lblEndDate = new Label();
            this.lblMachineCode = new Label();
            this.txtMachineCode = new TextBox();
            this.btnCopy = new Button();
            this.linkBuy = new LinkLabel();
            this.lblRegCode = new Label();
            this.txtRegCode = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(456, 20);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new Point(12, 36);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(456, 20);
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.Location = new Point(12, 66);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Size = new Size(456, 20);
            this.lblMachineCode.Text = "本机机器码（购买注册码时请提供）：";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new Point(12, 88);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new Size(375, 21);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new Point(393, 86);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(75, 25);
            this.btnCopy.Text = "复制";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // linkBuy
            // 
            this.linkBuy.Location = new Point(12, 118);
            this.linkBuy.Name = "linkBuy";
            this.linkBuy.Size = new Size(456, 20);
            this.linkBuy.Text = "购买注册码";
            this.linkBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkBuy_LinkClicked);
            // 
            // lblRegCode
            // 
            this.lblRegCode.Location = new Point(12, 146);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Size = new Size(456, 20);
            this.lblRegCode.Text = "请输入注册码：";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new Point(12, 168);
            this.txtRegCode.Multiline = true;
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.ScrollBars = ScrollBars.Vertical;
            this.txtRegCode.Size = new Size(456, 100);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(312, 278);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "注册";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(393, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            // 
            // FormGeg
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 314);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblMachineCode);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.linkBuy);
            this.Controls.Add(this.lblRegCode);
            this.Controls.Add(this.txtRegCode);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGeg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.txtMachineCode.Text);
            MessageBox.Show(Resources.mbxMachineCodeCopied);
        }

        private void linkBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            commonLib.visitHypelinkWithDefaultBrowser(Resources.websiteBuy);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string code = this.txtRegCode.Text.Trim();
            // The trimmed text is what gets saved, not its decoded form.
            if (decodeRegCode(code) != _mc)
            {
                MessageBox.Show("注册码无效，注册未成功。");
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // The path is relative to the working directory, and the file must already hold a
            // regCode element, or the next line throws.
            xmlDoc.Load("../../data/sysInfo.xml");
            xmlDoc.GetElementsByTagName("regCode")[0].InnerText = code;
            xmlDoc.Save("../../data/sysInfo.xml");
            // Tells the caller that registration succeeded; Cancel leaves _ret untouched.
            _ret.clickedBtn = 1;
            this.Close();
        }

        /// <summary>
        /// The registration code decoded as menuItem23_Click decodes it: the date block and the key
        /// are cut out, the rest is un-XORed into hex, put through encSat with the public key and
        /// then through bsDPEncr. A code that is short or fails to decode gives "".
        /// </summary>
        private static string decodeRegCode(string Code)
        {
            string Exponent = "AQAB";
            string Modulus = "qg417Sg/QENZ9TA3juvtxIzF8K6ZR0YC9BgIkxvvPcrEof4hvnDb5zcsDWZWkyDehbaa2liHQp8iyG3yVQ+Bc38SnVZcohok7gCm2aE+XaCqgUsXb+791MIZEdHaZ0VxiuhPcIwk4TWjEqkuVDEQMkGyPgld/hUO430Cv5ehZIDe4KG0m1P6yJBoMJ+H0dV0ysTUesBxm+97IZN50zTOpyBDywOJZ+Me356yjokTXjSPtDTI2Wq6givMWaKM28lo93zm6t9Zz+YN8ocL+fIw4IEDbkDYumZco5HEpXM3xn3ZJiFQdlMmhOxuUhuRV4hi5CTL5oTk4nd7RbkDviYudQ==";

            if (Code.Length < 652)
                return "";
            try
            {
                // Digits 0-9 and A-F among the first 16 characters are summed, and anything else
                // adds nothing. Plus 16, this is where the 108-character date block starts, e.g.
                // sixteen '1' give 32.
                int Offset = 0;
                for (int i = 0; i < 16; i += 1)
                {
                    char tempChar = Convert.ToChar(Code.Substring(i, 1));
                    if (tempChar >= '0' && tempChar <= '9')
                        Offset = Offset + tempChar - 48;
                    if (tempChar >= 'A' && tempChar <= 'F')
                        Offset = Offset + tempChar - 65 + 10;
                }
                Offset += 16;
                string dateBlock1 = commonLib.getSourceFormatedStr(Code.Substring(Offset, 9 * 12));
                // Code now holds 652 - 108 = 544 characters.
                Code = Code.Substring(0, Offset) + Code.Substring(Offset + 9 * 12, 652 - 9 * 12 - Offset);
                // The dates are only parsed, and one that fails throws, so the catch returns "".
                Convert.ToDateTime(commonLib.decryptPwd3(dateBlock1.Substring(0, 24)));
                Convert.ToDateTime(commonLib.decryptPwd3(dateBlock1.Substring(30, 24)));

                // The first two characters, swapped, give the hex position of a 32-character key,
                // e.g. "3A" reads as 0xA3 = 163. They also start the output.
                string temp2 = Code.Substring(1, 1) + Code.Substring(0, 1);
                int Offset2 = Convert.ToUInt16(temp2, 16);
                if (Offset2 < 2)
                    Offset2 = 2;
                string OffsetValHolder = Code.Substring(Offset2, 32);
                Code = Code.Substring(0, Offset2) + Code.Substring(Offset2 + 32, Code.Length - Offset2 - 32);
                // After the key is cut out, 512 characters remain, so i * 2 + 1 reaches index 511.
                // Each pair is read swapped and XORed with key byte i % 8.
                for (int i = 1; i < 256; i++)
                {
                    uint Char1 = Convert.ToUInt16(Code.Substring(i * 2 + 1, 1) + Code.Substring(i * 2, 1), 16);
                    uint kValChar1 = Convert.ToUInt16(OffsetValHolder.Substring((i % 8) * 2, 2), 16);
                    temp2 += Uri.HexEscape(Convert.ToChar(Char1 ^ kValChar1)).ToString().Substring(1, 2);
                }
                BigInteger x = new BigInteger(Convert.FromBase64String(Exponent));
                BigInteger z = new BigInteger(Convert.FromBase64String(Modulus));
                return Form1.bsDPEncr(Form1.encSat(temp2, x, z));
            }
            catch
            {
                return "";
            }
        }
    }
}
