/*
 * Registers the software from a 16-character serial typed into four 4-character boxes. On load it
 * disables the parent window's menus and shows the machine code from Registers, and the toolbar's
 * exit button re-enables them and closes the form. Confirming joins the boxes, checks the length,
 * checks that a machine code is available and that the serial matches the one Registers derives
 * from it, then writes the serial into an OrderCode.dll file under Files. Filling a box with four
 * characters moves focus to the next box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.IO;
using CrystalDecisions.Shared;



namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSoftwareRegister ：界面
	/// </summary>
	public class frmSoftwareRegister : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblStockSellIdSearch;
		private System.Windows.Forms.TextBox txtMachine1;
		private System.Windows.Forms.TextBox txtOrder4;
		private System.Windows.Forms.TextBox txtOrder3;
		private System.Windows.Forms.TextBox txtOrder2;
		private System.Windows.Forms.TextBox txtOrder1;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.Label lblLine4;
		private System.Windows.Forms.Label lblLine5;
		private System.Windows.Forms.Label lblLine6;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar tb;
		private System.Windows.Forms.ToolBarButton tbExit;
		/// <summary>
		/// One Registers instance serves both the machine-code display on load and the
		/// expected-serial check on each confirm.
		/// </summary>
		private Registers register=new Registers();
		
		public frmSoftwareRegister( frmMain parent, Assist iAssist )
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			this.MdiParent = parent;
			this.assist = iAssist;
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSoftwareRegister));
            this.tb = new System.Windows.Forms.ToolBar();
            this.tbExit = new System.Windows.Forms.ToolBarButton();
            this.gbQuery = new System.Windows.Forms.GroupBox();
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // tb
            // 
            this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbExit});
            this.tb.DropDownArrows = true;
            this.tb.ImageList = this.il;
            this.tb.Location = new System.Drawing.Point(0, 0);
            this.tb.Name = "tb";
            this.tb.ShowToolTips = true;
            this.tb.Size = new System.Drawing.Size(240, 42);
            this.tb.TabIndex = 79;
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            // 
            // tbExit
            // 
            this.tbExit.ImageIndex = 9;
            this.tbExit.Tag = "tbExit";
            this.tbExit.Text = "退出";
            this.tbExit.ToolTipText = "退出";
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtOrder4);
            this.gbQuery.Controls.Add(this.txtOrder3);
            this.gbQuery.Controls.Add(this.txtOrder2);
            this.gbQuery.Controls.Add(this.lblLine6);
            this.gbQuery.Controls.Add(this.lblLine5);
            this.gbQuery.Controls.Add(this.lblLine4);
            this.gbQuery.Controls.Add(this.txtOrder1);
            this.gbQuery.Controls.Add(this.lblOrder);
            this.gbQuery.Controls.Add(this.txtMachine1);
            this.gbQuery.Controls.Add(this.lblStockSellIdSearch);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(224, 80);
            this.gbQuery.TabIndex = 80;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "软件注册";
            // 
            // txtOrder4
            // 
            this.txtOrder4.BackColor = System.Drawing.Color.White;
            this.txtOrder4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder4.Location = new System.Drawing.Point(184, 48);
            this.txtOrder4.MaxLength = 4;
            this.txtOrder4.Name = "txtOrder4";
            this.txtOrder4.Size = new System.Drawing.Size(32, 21);
            this.txtOrder4.TabIndex = 14;
            this.txtOrder4.Text = "";
            // 
            // txtOrder3
            // 
            this.txtOrder3.BackColor = System.Drawing.Color.White;
            this.txtOrder3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder3.Location = new System.Drawing.Point(144, 48);
            this.txtOrder3.MaxLength = 4;
            this.txtOrder3.Name = "txtOrder3";
            this.txtOrder3.Size = new System.Drawing.Size(32, 21);
            this.txtOrder3.TabIndex = 13;
            this.txtOrder3.Text = "";
            this.txtOrder3.TextChanged += new System.EventHandler(this.txtOrder3_TextChanged);
            // 
            // txtOrder2
            // 
            this.txtOrder2.BackColor = System.Drawing.Color.White;
            this.txtOrder2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder2.Location = new System.Drawing.Point(104, 48);
            this.txtOrder2.MaxLength = 4;
            this.txtOrder2.Name = "txtOrder2";
            this.txtOrder2.Size = new System.Drawing.Size(32, 21);
            this.txtOrder2.TabIndex = 12;
            this.txtOrder2.Text = "";
            this.txtOrder2.TextChanged += new System.EventHandler(this.txtOrder2_TextChanged);
            // 
            // lblLine6
            // 
            this.lblLine6.Location = new System.Drawing.Point(176, 51);
            this.lblLine6.Name = "lblLine6";
            this.lblLine6.Size = new System.Drawing.Size(16, 23);
            this.lblLine6.TabIndex = 17;
            this.lblLine6.Text = "-";
            // 
            // lblLine5
            // 
            this.lblLine5.Location = new System.Drawing.Point(136, 51);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(16, 23);
            this.lblLine5.TabIndex = 16;
            this.lblLine5.Text = "-";
            // 
            // lblLine4
            // 
            this.lblLine4.Location = new System.Drawing.Point(96, 51);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(16, 23);
            this.lblLine4.TabIndex = 15;
            this.lblLine4.Text = "-";
            // 
            // txtOrder1
            // 
            this.txtOrder1.BackColor = System.Drawing.Color.White;
            this.txtOrder1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder1.Location = new System.Drawing.Point(64, 48);
            this.txtOrder1.MaxLength = 4;
            this.txtOrder1.Name = "txtOrder1";
            this.txtOrder1.Size = new System.Drawing.Size(32, 21);
            this.txtOrder1.TabIndex = 11;
            this.txtOrder1.Text = "";
            this.txtOrder1.TextChanged += new System.EventHandler(this.txtOrder1_TextChanged);
            // 
            // lblOrder
            // 
            this.lblOrder.Location = new System.Drawing.Point(8, 51);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(72, 16);
            this.lblOrder.TabIndex = 10;
            this.lblOrder.Text = "序列号";
            // 
            // txtMachine1
            // 
            this.txtMachine1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtMachine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachine1.Location = new System.Drawing.Point(64, 16);
            this.txtMachine1.MaxLength = 50;
            this.txtMachine1.Name = "txtMachine1";
            this.txtMachine1.ReadOnly = true;
            this.txtMachine1.Size = new System.Drawing.Size(152, 21);
            this.txtMachine1.TabIndex = 3;
            this.txtMachine1.Text = "";
            // 
            // lblStockSellIdSearch
            // 
            this.lblStockSellIdSearch.Location = new System.Drawing.Point(8, 19);
            this.lblStockSellIdSearch.Name = "lblStockSellIdSearch";
            this.lblStockSellIdSearch.Size = new System.Drawing.Size(72, 16);
            this.lblStockSellIdSearch.TabIndex = 2;
            this.lblStockSellIdSearch.Text = "注册码";
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Location = new System.Drawing.Point(56, 136);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 23);
            this.btnOk.TabIndex = 81;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(128, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.Text = "重写";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSoftwareRegister
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(240, 165);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSoftwareRegister";
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.frmSoftwareRegister_Load);
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		private void frmSoftwareRegister_Load(object sender, System.EventArgs e)
		{
			// The menus stay disabled while this form is open, and the toolbar exit handler below
			// re-enables them.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			
			txtMachine1.Text=register.GetMachineCode0();	

		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{

			// The toolbar holds only tbExit, so index 0 is the exit button.
			int action = tb.Buttons.IndexOf(e.Button);
			if(action==0)
			{
				ClientAssist.EnableMenu(this.MdiParent,assist);
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			txtOrder1.Text="";
			txtOrder2.Text="";
			txtOrder3.Text="";
			txtOrder4.Text="";


		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string strOrder=txtOrder1.Text+txtOrder2.Text+txtOrder3.Text+txtOrder4.Text;
            // The length is checked on the joined text, so boxes holding 4, 4, 4 and 3 characters
            // give 15 and are rejected.
            if (strOrder.Length != 16)
            {
                MessageBox.Show("序列号一共有16位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (register.GetMachineCode0()=="")
            {
                MessageBox.Show("请重新点击注册，若还有问题请与本公司联系！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else if (register.GetOrderCode0(register.GetMachineCode0()).Trim()!=strOrder.Trim())
            {
                MessageBox.Show("注册失败, 您输入的序列号无效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                 
				string strfile;
				// The path is resolved against the working directory, trying Files first and then
				// two folders up. If neither file exists, strfile stays empty, and nothing is
				// written and no message is shown.
				if(File.Exists("Files\\OrderCode.dll"))
					strfile="Files\\OrderCode.dll";
				else if(File.Exists("..\\..\\Files\\OrderCode.dll"))
					strfile="..\\..\\Files\\OrderCode.dll";
				else 
					strfile="";

				if(strfile!="")
				{
					try
					{
						// The file's contents are replaced by the serial on one line, and any
						// write error is shown in an error box.
						System.IO.StreamWriter swr=new System.IO.StreamWriter(strfile);
						swr.WriteLine(strOrder);
						swr.Close();
						MessageBox.Show("注册成功, 感谢您使用我们的软件。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);			
					}

				}
				

			}
		}

		/// <summary>
		/// A box that reaches its MaxLength of 4 passes focus on, and txtOrder4 has no such handler
		/// because it is last.
		/// </summary>
		private void txtOrder1_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder1.Text.Length==4)
				txtOrder2.Focus();
		}

		private void txtOrder2_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder2.Text.Length==4)
				txtOrder3.Focus();
		}

		private void txtOrder3_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder3.Text.Length==4)
				txtOrder4.Focus();
		}
	}
}
