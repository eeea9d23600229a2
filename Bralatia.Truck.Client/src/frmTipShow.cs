/*
 * Shows tips from an XML file one at a time in a small child window, with a choice to stop them
 * for the company. Load finds the file, reads it into the tips DataSet through Tips, and shows the
 * row at tipIndex. Next advances tipIndex and calls ShowTip again. OK may first turn off the
 * company's tip setting through Companys before it closes the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTipShow 提示信息窗体：公司设有提示（CompanyIsTip）时由主窗体在登录后打开。
	/// </summary>
	public class frmTipShow : frmSuperChild4
	{
		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.TextBox txtTipContent;
		private System.Windows.Forms.CheckBox chkNoTip;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnOk;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Companys company = new Companys();
		private DataSet tips = null;
		/// <summary>
		/// Row index into the "Tips" table used by ShowTip; starting at 0 shows the first tip on
		/// load.
		/// </summary>
		private int tipIndex = 0;

		public frmTipShow( frmMain parent, Assist iAssist )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTipShow));
			this.lblTip = new System.Windows.Forms.Label();
			this.txtTipContent = new System.Windows.Forms.TextBox();
			this.chkNoTip = new System.Windows.Forms.CheckBox();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilModernTransport.ImageStream")));
			// 
			// lblTip
			// 
			this.lblTip.Font = new System.Drawing.Font("华文新魏", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTip.Location = new System.Drawing.Point(16, 12);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new System.Drawing.Size(200, 23);
			this.lblTip.TabIndex = 0;
			this.lblTip.Text = "您知道吗？";
			// 
			// txtTipContent
			// 
			this.txtTipContent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTipContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTipContent.Location = new System.Drawing.Point(16, 40);
			this.txtTipContent.Multiline = true;
			this.txtTipContent.Name = "txtTipContent";
			this.txtTipContent.ReadOnly = true;
			this.txtTipContent.Size = new System.Drawing.Size(336, 120);
			this.txtTipContent.TabIndex = 1;
			this.txtTipContent.Text = "";
			// 
			// chkNoTip
			// 
			this.chkNoTip.Location = new System.Drawing.Point(16, 172);
			this.chkNoTip.Name = "chkNoTip";
			this.chkNoTip.Size = new System.Drawing.Size(160, 24);
			this.chkNoTip.TabIndex = 2;
			this.chkNoTip.Text = "以后不再提示";
			// 
			// btnNext
			// 
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Location = new System.Drawing.Point(192, 172);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "下一条";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(277, 172);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmTipShow
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(368, 208);
			this.Controls.Add(this.lblTip);
			this.Controls.Add(this.txtTipContent);
			this.Controls.Add(this.chkNoTip);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmTipShow";
			this.Text = "提示信息";
			this.Load += new System.EventHandler(this.frmTipShow_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTipShow_Load(object sender, System.EventArgs e)
		{
			// 主窗体随后还要显示公司信息窗口；等它显示完再把提示窗体提到最前面
			this.BeginInvoke(new MethodInvoker(this.BringToFront));
			// 提示文件先在当前目录下找，再到上两级目录找
			string strUrl = File.Exists(@"Files\Tips.xml") ? @"Files\Tips.xml" : @"..\..\Files\Tips.xml";
			tips = new Tips(strUrl).GetTips();
			// Disabling Next when the table is missing or empty keeps btnNext_Click from taking a
			// modulo by a zero row count.
			if (tips == null || tips.Tables["Tips"] == null || tips.Tables["Tips"].Rows.Count == 0)
			{
				this.txtTipContent.Text = "提示文件找不到！";
				this.btnNext.Enabled = false;
			}
			else
				ShowTip();
		}

		/// <summary>
		/// 显示当前一条提示
		/// </summary>
		private void ShowTip()
		{
			this.txtTipContent.Text = tips.Tables["Tips"].Rows[tipIndex]["TipContent"].ToString();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Wraps around after the last tip; with 3 rows, index 2 becomes 0.
			tipIndex = (tipIndex + 1) % tips.Tables["Tips"].Rows.Count;
			ShowTip();
		}

		/// <summary>
		/// 确定：选中“以后不再提示”时，把公司的提示设置关闭
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (this.chkNoTip.Checked)
			{
				string strResult = company.UpdateCompanyIsTip(false, assist.CompanyId);
				// Failure shows only as "失败" in the returned text; the window then stays open and
				// assist.CompanyIsTip is left unchanged.
				if (strResult.IndexOf("失败") != -1)
				{
					MessageBox.Show(strResult, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				assist.CompanyIsTip = false;
			}
			this.Close();
		}
	}
}
