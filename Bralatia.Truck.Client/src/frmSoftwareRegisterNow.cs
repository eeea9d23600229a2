/*
 * Dialog for registering the software. On load it shows a machine code obtained from a Registers
 * instance. The user types a serial into four boxes, and focus moves to the next box once one is
 * full. OK accepts the serial only when it equals the serial that Registers computes from the
 * machine code. On a match it overwrites a registration file, found relative to the working
 * directory, with the serial. The reset button clears the four boxes, and the link label opens a
 * web page in the default browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

using Bralatia.Truck.Business;


namespace Bralatia.Truck.Client
{
    /// <summary>
    /// 软件注册界面
    /// </summary>
    public class frmSoftwareRegisterNow : frmSuperChild4
    {
        /// <summary>
        /// Form that shows this machine's code and accepts a 16-character serial split across four
        /// boxes of at most 4 characters each.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtOrder4;
        private System.Windows.Forms.TextBox txtOrder3;
        private System.Windows.Forms.TextBox txtOrder2;
        private System.Windows.Forms.Label lblLine6;
        private System.Windows.Forms.Label lblLine5;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.TextBox txtOrder1;
        private System.Windows.Forms.Label lblOrder;
        /// <summary>
        /// Read-only display of the machine code. Registration never reads it back.
        /// </summary>
        private System.Windows.Forms.TextBox txtMachine1;
        private System.Windows.Forms.Label lblStockSellIdSearch;
        private System.Windows.Forms.LinkLabel Softregurl;
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Provides both the machine code and the expected serial. btnOk_Click asks it for the
        /// machine code again instead of using the text box.
        /// </summary>
        Bralatia.Truck.Business.Registers register =new Bralatia.Truck.Business.Registers();
        public frmSoftwareRegisterNow()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{	
            if ( disposing )
			{
				
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSoftwareRegisterNow));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtOrder4 = new System.Windows.Forms.TextBox();
            this.txtOrder3 = new System.Windows.Forms.TextBox();
            this.txtOrder2 = new System.Windows.Forms.TextBox();
            this.lblLine6 = new System.Windows.Forms.Label();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.txtOrder1 = new System.Windows.Forms.TextBox();
            this.lblOrder = new System.Windows.Forms.Label();
            this.txtMachine1 = new System.Windows.Forms.TextBox();
            this.lblStockSellIdSearch = new System.Windows.Forms.Label();
            this.Softregurl = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(116, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 85;
            this.btnCancel.Text = "重写";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(52, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 23);
            this.btnOk.TabIndex = 84;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtOrder4
            // 
            this.txtOrder4.BackColor = System.Drawing.Color.White;
            this.txtOrder4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder4.Location = new System.Drawing.Point(176, 40);
            this.txtOrder4.MaxLength = 4;
            this.txtOrder4.Name = "txtOrder4";
            this.txtOrder4.Size = new System.Drawing.Size(32, 21);
            this.txtOrder4.TabIndex = 94;
            this.txtOrder4.Text = "";
            // 
            // txtOrder3
            // 
            this.txtOrder3.BackColor = System.Drawing.Color.White;
            this.txtOrder3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder3.Location = new System.Drawing.Point(136, 40);
            this.txtOrder3.MaxLength = 4;
            this.txtOrder3.Name = "txtOrder3";
            this.txtOrder3.Size = new System.Drawing.Size(32, 21);
            this.txtOrder3.TabIndex = 93;
            this.txtOrder3.Text = "";
            this.txtOrder3.TextChanged += new System.EventHandler(this.txtOrder3_TextChanged);
            // 
            // txtOrder2
            // 
            this.txtOrder2.BackColor = System.Drawing.Color.White;
            this.txtOrder2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder2.Location = new System.Drawing.Point(96, 40);
            this.txtOrder2.MaxLength = 4;
            this.txtOrder2.Name = "txtOrder2";
            this.txtOrder2.Size = new System.Drawing.Size(32, 21);
            this.txtOrder2.TabIndex = 92;
            this.txtOrder2.Text = "";
            this.txtOrder2.TextChanged += new System.EventHandler(this.txtOrder2_TextChanged);
            // 
            // lblLine6
            // 
            this.lblLine6.BackColor = System.Drawing.Color.Transparent;
            this.lblLine6.Location = new System.Drawing.Point(168, 43);
            this.lblLine6.Name = "lblLine6";
            this.lblLine6.Size = new System.Drawing.Size(16, 23);
            this.lblLine6.TabIndex = 97;
            this.lblLine6.Text = "-";
            // 
            // lblLine5
            // 
            this.lblLine5.BackColor = System.Drawing.Color.Transparent;
            this.lblLine5.Location = new System.Drawing.Point(128, 43);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(16, 23);
            this.lblLine5.TabIndex = 96;
            this.lblLine5.Text = "-";
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.Transparent;
            this.lblLine4.Location = new System.Drawing.Point(88, 43);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(16, 23);
            this.lblLine4.TabIndex = 95;
            this.lblLine4.Text = "-";
            // 
            // txtOrder1
            // 
            this.txtOrder1.BackColor = System.Drawing.Color.White;
            this.txtOrder1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder1.Location = new System.Drawing.Point(56, 40);
            this.txtOrder1.MaxLength = 4;
            this.txtOrder1.Name = "txtOrder1";
            this.txtOrder1.Size = new System.Drawing.Size(32, 21);
            this.txtOrder1.TabIndex = 91;
            this.txtOrder1.Text = "";
            this.txtOrder1.TextChanged += new System.EventHandler(this.txtOrder1_TextChanged);
            // 
            // lblOrder
            // 
            this.lblOrder.BackColor = System.Drawing.Color.Transparent;
            this.lblOrder.Location = new System.Drawing.Point(8, 43);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(72, 16);
            this.lblOrder.TabIndex = 90;
            this.lblOrder.Text = "序列号";
            // 
            // txtMachine1
            // 
            this.txtMachine1.BackColor = System.Drawing.Color.White;
            this.txtMachine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachine1.Location = new System.Drawing.Point(56, 8);
            this.txtMachine1.MaxLength = 50;
            this.txtMachine1.Name = "txtMachine1";
            this.txtMachine1.ReadOnly = true;
            this.txtMachine1.Size = new System.Drawing.Size(152, 21);
            this.txtMachine1.TabIndex = 89;
            this.txtMachine1.Text = "";
            // 
            // lblStockSellIdSearch
            // 
            this.lblStockSellIdSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblStockSellIdSearch.Location = new System.Drawing.Point(8, 11);
            this.lblStockSellIdSearch.Name = "lblStockSellIdSearch";
            this.lblStockSellIdSearch.Size = new System.Drawing.Size(72, 16);
            this.lblStockSellIdSearch.TabIndex = 88;
            this.lblStockSellIdSearch.Text = "注册码";
            // 
            // Softregurl
            // 
            this.Softregurl.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Softregurl.Cursor = System.Windows.Forms.Cursors.Default;
            this.Softregurl.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Softregurl.LinkColor = System.Drawing.SystemColors.ControlText;
            this.Softregurl.Location = new System.Drawing.Point(12, 104);
            this.Softregurl.Name = "Softregurl";
            this.Softregurl.Size = new System.Drawing.Size(200, 23);
            this.Softregurl.TabIndex = 99;
            this.Softregurl.TabStop = true;
            this.Softregurl.Text = "在线注册：华军软件商城";
            this.Softregurl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Softregurl.VisitedLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Softregurl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Softregurl_LinkClicked);
            // 
            // frmSoftwareRegisterNow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(224, 125);
            this.ControlBox = true;
            this.Controls.Add(this.Softregurl);
            this.Controls.Add(this.txtOrder4);
            this.Controls.Add(this.txtOrder3);
            this.Controls.Add(this.txtOrder2);
            this.Controls.Add(this.lblLine6);
            this.Controls.Add(this.lblLine5);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.txtOrder1);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.txtMachine1);
            this.Controls.Add(this.lblStockSellIdSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSoftwareRegisterNow";
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.frmSoftwareRegisterNow_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The machine code is fetched once, when the form loads.
        /// </summary>
        private void frmSoftwareRegisterNow_Load(object sender, System.EventArgs e)
        {
            //得到机器码：
            this.txtMachine1.Text = register.GetMachineCode0();
        }

        /// <summary>
        /// Only the serial boxes are cleared. The machine code display is left as it is.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            //清空所有数据：
            this.txtOrder1.Text="";
            this.txtOrder2.Text="";
            this.txtOrder3.Text="";
            this.txtOrder4.Text="";
        }

        /// <summary>
        /// Checks run in order: total length 16, a non-empty machine code, then a match against the
        /// serial computed from the machine code; only if all pass is the serial written.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            //判断格式是否正确：
            string sOrderCode = this.txtOrder1.Text+txtOrder2.Text+txtOrder3.Text+txtOrder4.Text;
            // Length is measured on the untrimmed concatenation, so spaces count toward the 16.
            if(sOrderCode.Length != 16)
                MessageBox.Show("序列号一共有16位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if(register.GetMachineCode0() == "")
                MessageBox.Show("请重新点击注册，若还有问题请与本公司联系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if(register.GetOrderCode0(register.GetMachineCode0()).Trim() != sOrderCode.Trim())
                MessageBox.Show("注册失败, 您输入的序列号无效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                string sPath;

                // Relative paths resolve against the current working directory, so the file is
                // looked for beside the executable first and then two levels up.
                if(File.Exists("Files\\OrderCode.dll"))
                {
                    sPath = "Files\\OrderCode.dll";
                }
                else if (File.Exists("..\\..\\Files\\OrderCode.dll"))
                {
                    sPath = "..\\..\\Files\\OrderCode.dll";
                }
                else
                {
                    // An empty path means neither location holds the file. The check below relies
                    // on this.
                    sPath = "";
                }

                // Registration only overwrites an existing file; it never creates one, so a
                // missing file fails here.
                if(sPath != "")
                {

                    try
                    {
                        // The StreamWriter replaces the file's contents with the serial; if
                        // WriteLine throws, the writer is not closed before the catch.
                        StreamWriter srReader = new StreamWriter( sPath );
                        // The serial is written as typed, untrimmed, followed by a line
                        // terminator.
                        srReader.WriteLine(sOrderCode);
                        srReader.Close();
                        MessageBox.Show("注册成功, 感谢您使用我们的软件。",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form closes only after a successful write; on an exception it stays
                        // open for another try.
                        this.Close();
                    }
                    catch(System.Exception err)
                    {
                        // The exception text is shown as it is, and the form stays open.
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("注册文件找不到，注册失败，请与相关人员联系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Moving focus once a box holds 4 characters lets the serial be typed in one go; the
        /// fourth box has no handler because it is the last.
        /// </summary>
        private void txtOrder1_TextChanged(object sender, System.EventArgs e)
        {
            // TextChanged also fires on paste. MaxLength 4 caps each box, so a length of exactly 4
            // means the box is full.
            if(this.txtOrder1.Text.Length == 4)
                this.txtOrder2.Focus();
        }

        private void txtOrder2_TextChanged(object sender, System.EventArgs e)
        {
            // Same rule as the first box: a full second box passes focus on.
            if(this.txtOrder2.Text.Length == 4)
                this.txtOrder3.Focus();
        }

        private void txtOrder3_TextChanged(object sender, System.EventArgs e)
        {
            // A full third box passes focus to the fourth, the last one.
            if(this.txtOrder3.Text.Length == 4)
                this.txtOrder4.Focus();
        }

        private void Softregurl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starting a web address through the shell opens it in the default browser.
                System.Diagnostics.Process.Start("http://www.pcsoft.com.cn/Card/list_card_info.aspx?SearchType=&SearchText=清风");
            }
            catch
            {
                // Any failure to start the browser is reported with this one message.
                MessageBox.Show("找不到浏览器程序，不能打开网站！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
